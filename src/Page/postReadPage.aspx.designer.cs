namespace FinalProject.Page
{
    public partial class postReadPage
    {
        protected global::System.Web.UI.WebControls.Label communityName;
        protected global::System.Web.UI.WebControls.Label title;
        protected global::System.Web.UI.WebControls.Label userID;
        protected global::System.Web.UI.WebControls.Label viewCount;
        protected global::System.Web.UI.WebControls.Label recommandCount;
        protected global::System.Web.UI.WebControls.Label postTime;
        protected global::System.Web.UI.WebControls.Label content;
        protected global::System.Web.UI.WebControls.Button recommand;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.WebControls.TextBox commentUser;
        protected global::System.Web.UI.WebControls.TextBox commentPassword;
        protected global::System.Web.UI.WebControls.TextBox commentTB;
        protected global::System.Web.UI.WebControls.Button commentSubmit;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DIVPlaceHolder;
    }
}
