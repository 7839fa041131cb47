namespace Connecting.Web
{
    public partial class FormCerrarSesion
    {
        /// <summary>
        /// Control form1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
