namespace FinalProject.Page
{
    public partial class postListPage
    {
        protected global::System.Web.UI.WebControls.Label communityName;

        protected global::System.Web.UI.WebControls.Table communityPostList;

        protected global::System.Web.UI.WebControls.Button Button2;

        protected global::System.Web.UI.WebControls.Button Button3;
    }
}
