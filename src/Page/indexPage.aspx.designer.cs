namespace FinalProject.Page
{
    public partial class indexPage
    {
        protected global::System.Web.UI.WebControls.Label indexContent;
    }
}
