namespace FinalProject.Authentication
{
    public partial class Login
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox userID;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox userPW;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
