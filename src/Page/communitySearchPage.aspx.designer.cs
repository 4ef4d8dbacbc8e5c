namespace FinalProject.Page
{
    public partial class communitySearchPage
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl DIVPlaceHolder;
    }
}
