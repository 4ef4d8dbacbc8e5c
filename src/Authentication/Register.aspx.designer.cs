namespace FinalProject.Authentication
{
    public partial class Register
    {
        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.TextBox userID;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;

        protected global::System.Web.UI.WebControls.Label Label2;

        protected global::System.Web.UI.WebControls.TextBox userPW;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;

        protected global::System.Web.UI.WebControls.Label Label3;

        protected global::System.Web.UI.WebControls.TextBox userName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;

        protected global::System.Web.UI.WebControls.Label Label4;

        protected global::System.Web.UI.WebControls.DropDownList userGender;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;

        protected global::System.Web.UI.WebControls.Label Label5;

        protected global::System.Web.UI.WebControls.TextBox userEmail;

        protected global::System.Web.UI.WebControls.Button userEmailVerificationBtn;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;

        protected global::System.Web.UI.WebControls.Label Label6;

        protected global::System.Web.UI.WebControls.TextBox userEmailVerification;

        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
