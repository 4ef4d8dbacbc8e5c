namespace FinalProject.WebContent.Page
{
    public partial class postEditPage
    {
        protected global::System.Web.UI.WebControls.Label communityName;

        protected global::System.Web.UI.WebControls.Image Image1;

        protected global::System.Web.UI.WebControls.Table Table1;

        protected global::System.Web.UI.WebControls.TextBox user;

        protected global::System.Web.UI.WebControls.TextBox password;

        protected global::System.Web.UI.WebControls.TextBox titleTB;

        protected global::System.Web.UI.WebControls.TextBox contentTB;

        protected global::System.Web.UI.WebControls.Button saveBtn;

        protected global::System.Web.UI.WebControls.Button loadBtn;

        protected global::System.Web.UI.WebControls.Button cancelBtn;

        protected global::System.Web.UI.WebControls.Button writeBtn;
    }
}
