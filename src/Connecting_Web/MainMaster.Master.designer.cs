namespace Connecting_Web
{

    public partial class MainMaster
    {
        protected global::DevExpress.Web.ASPxPanel LeftPane;

        protected global::DevExpress.Web.ASPxNavBar mainMenu;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
    }
}
