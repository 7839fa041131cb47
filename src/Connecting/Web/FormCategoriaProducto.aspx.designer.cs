namespace Connecting.Web
{
    public partial class FormCategoriaProducto
    {
        /// <summary>
        /// Control flyAprobacion.
        /// </summary>
        protected global::DevExpress.Web.ASPxFormLayout flyAprobacion;

        /// <summary>
        /// Control cmbPerfilProducto.
        /// </summary>
        protected global::DevExpress.Web.ASPxComboBox cmbPerfilProducto;

        /// <summary>
        /// Control lblError.
        /// </summary>
        protected global::DevExpress.Web.ASPxLabel lblError;

        /// <summary>
        /// Control grid.
        /// </summary>
        protected global::DevExpress.Web.ASPxGridView grid;
    }
}
