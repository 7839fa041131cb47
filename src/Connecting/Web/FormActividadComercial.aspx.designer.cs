namespace Connecting.Web
{

    public partial class FormActividadComercial
    {
        protected global::DevExpress.Web.ASPxGridView grid;
    }
}
