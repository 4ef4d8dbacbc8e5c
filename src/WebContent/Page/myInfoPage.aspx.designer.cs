namespace FinalProject.WebContent.Page
{
    public partial class myInfoPage
    {
        protected global::System.Web.UI.WebControls.Label ph;
        protected global::System.Web.UI.WebControls.Label userName;
        protected global::System.Web.UI.WebControls.Label userID;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl recentPost;
        protected global::System.Web.UI.WebControls.GridView recentPostGV;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl recentComment;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource2;
    }
}
