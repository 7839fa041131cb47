namespace Connecting.Web
{
    public partial class FormCompradorLista
    {
        /// <summary>
        /// Control gridComprador.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView gridComprador;
    }
}
