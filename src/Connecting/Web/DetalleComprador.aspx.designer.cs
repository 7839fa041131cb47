namespace Connecting.Web
{

    public partial class DetalleComprador
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::DevExpress.Web.ASPxFormLayout frlComprador;

        protected global::DevExpress.Web.ASPxLabel lblDireccion;

        protected global::DevExpress.Web.ASPxLabel lblPais;

        protected global::DevExpress.Web.ASPxLabel lblPaginaWeb;

        protected global::DevExpress.Web.ASPxLabel lblTelefono;

        protected global::DevExpress.Web.ASPxLabel lblAnioFundacion;

        protected global::DevExpress.Web.ASPxGridView gridCertificaciones;

        protected global::DevExpress.Web.ASPxGridView gridContacto;

        protected global::DevExpress.Web.ASPxGridView gridImportacion;

        protected global::DevExpress.Web.ASPxCheckBoxList lstchkActividadComercial;

        protected global::DevExpress.Web.ASPxTextBox txtActividadComercialOtros;

        protected global::DevExpress.Web.ASPxGridView gridImportacionCA;

        protected global::DevExpress.Web.ASPxTextBox txtNumeroTiendas;

        protected global::DevExpress.Web.ASPxGridView gridCentrosDistribucion;

        protected global::DevExpress.Web.ASPxRadioButtonList rblFormaImmportacion;

        protected global::DevExpress.Web.ASPxGridView gridFormaImportar;

        protected global::DevExpress.Web.ASPxGridView gridFormaPago;

        protected global::DevExpress.Web.ASPxGridView gridPlazoCredito;

        protected global::DevExpress.Web.ASPxMemo txtOtrosFormaPago;

        protected global::DevExpress.Web.ASPxGridView gridFeria;
    }
}
