namespace Connecting_Web
{

    public partial class RootMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Body;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxPanel HeaderPane;

        protected global::DevExpress.Web.ASPxMenu HeaderMenu;

        protected global::DevExpress.Web.ASPxPanel MainPane;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder Content;

        protected global::DevExpress.Web.ASPxPanel FooterPane;
    }
}
