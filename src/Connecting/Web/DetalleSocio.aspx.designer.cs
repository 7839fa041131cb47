namespace Connecting.Web
{

    public partial class DetalleSocio
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxFormLayout frlSocio;

        protected global::DevExpress.Web.ASPxLabel lblDireccion;

        protected global::DevExpress.Web.ASPxLabel lblPaginaWeb;

        protected global::DevExpress.Web.ASPxLabel lblTelefono;

        protected global::DevExpress.Web.ASPxLabel lblEmpleados;

        protected global::DevExpress.Web.ASPxLabel lblFunadacion;

        protected global::DevExpress.Web.ASPxLabel lblSkype;

        protected global::DevExpress.Web.ASPxGridView gridCertificaciones;

        protected global::DevExpress.Web.ASPxGridView gridContactos;

        protected global::DevExpress.Web.ASPxGridView gridPaisExporta;

        protected global::DevExpress.Web.ASPxGridView gridMercadosCrecimiento;

        protected global::DevExpress.Web.ASPxGridView gridAumentoPorcentual;

        protected global::DevExpress.Web.ASPxMemo txtDescripcionCrecimientoExport;

        protected global::DevExpress.Web.ASPxCheckBoxList lstMercadoSolicita;

        protected global::DevExpress.Web.ASPxCheckBoxList lstPerfilComprador;

        protected global::DevExpress.Web.ASPxTextBox txtOtrosCompradorBusca;

        protected global::DevExpress.Web.ASPxMemo txtDetalleCompradorBusca;

        protected global::DevExpress.Web.ASPxMemo txtClienteCtoInmediato;

        protected global::DevExpress.Web.ASPxGridView gridDocumentosAdjuntos;
    }
}
