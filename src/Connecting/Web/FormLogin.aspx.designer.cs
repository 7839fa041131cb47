namespace Connecting.Web
{
    public partial class FormLogin
    {
        /// <summary>
        /// Control form1.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        /// <summary>
        /// Control lblError.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel lblError;

        /// <summary>
        /// Control Label1.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// Control txtNombreUsuario.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox txtNombreUsuario;

        /// <summary>
        /// Control Label2.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label Label2;

        /// <summary>
        /// Control txtClave.
        /// </summary>
        protected global::DevExpress.Web.ASPxTextBox txtClave;

        /// <summary>
        /// Control lnkOlvidoContraseña.
        /// </summary>
        protected global::DevExpress.Web.ASPxHyperLink lnkOlvidoContraseña;

        /// <summary>
        /// Control btnAceptar.
        /// </summary>
        protected global::DevExpress.Web.ASPxButton btnAceptar;

        /// <summary>
        /// Control lblInfoRegistro.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInfoRegistro;

        /// <summary>
        /// Control btnRegistrar.
        /// </summary>
        protected global::DevExpress.Web.ASPxButton btnRegistrar;
    }
}
