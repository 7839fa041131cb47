namespace Connecting.Web
{

    public partial class FormCambiarClave
    {
        protected global::DevExpress.Web.ASPxLabel lblTitulo;

        protected global::DevExpress.Web.ASPxLabel lblClavesNoCoinciden;

        protected global::DevExpress.Web.ASPxLabel lblNivel1;

        protected global::DevExpress.Web.ASPxLabel lblNivel2;

        protected global::DevExpress.Web.ASPxLabel lblNivel3;

        protected global::DevExpress.Web.ASPxFormLayout ASPxFormLayout1;

        protected global::DevExpress.Web.ASPxTextBox txtClaveActual;

        protected global::DevExpress.Web.ASPxTextBox txtNuevaClave;

        protected global::DevExpress.Web.ASPxLabel lbMessagePassword;

        protected global::DevExpress.Web.ASPxTextBox txtNuevaClaveConfirmar;

        protected global::DevExpress.Web.ASPxButton btnAceptarCambioClave;

        protected global::DevExpress.Web.ASPxButton btnCancelarCambioClave;

        protected global::DevExpress.Web.ASPxCallback callback;

        protected global::DevExpress.Web.ASPxPopupControl popMensajes;

        protected global::DevExpress.Web.ASPxMemo txtMensaje;

        protected global::DevExpress.Web.ASPxButton btnAceptarMsg;
    }
}
