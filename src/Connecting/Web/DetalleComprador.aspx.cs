/*
 * Shows a read-only detail view of one buyer, chosen by the Id query parameter. On the first
 * request Page_Load loads the buyer record, copies its fields into labels and text boxes, and
 * calls each Cargar method to bind the grids and the check list. Each grid's AfterPerformCallback
 * handler calls its own Cargar method again, so a callback rebinds just that grid from a fresh
 * read. The Cargar methods read the buyer id and the session configuration on every call, so both
 * must still be valid during callbacks.
 */
using Connecting.Core;
using DevExpress.Web;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Connecting.Web
{
    public partial class DetalleComprador : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the session-wide settings stored under the key Configuracion. The as cast yields
        /// null when the entry is missing or holds another type.
        /// </summary>
        public ConfiguracionApp Config
        {
            get { return Session["Configuracion"] as ConfiguracionApp; }
            set { Session["Configuracion"] = value; }
        }

        /// <summary>
        /// Gives the buyer id from the Id query parameter, read again on each access. A missing or
        /// empty value gives 0, and non-numeric text makes Int32.Parse throw FormatException.
        /// </summary>
        public Int32 IdComprador
        {
            get
            {
                var id = MmtGlobal.ObtenerParametroDesdeUrl(this.ClientQueryString, "Id");
                if (string.IsNullOrEmpty(id)) return 0;
                return Int32.Parse(id);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks and callbacks skip this block, and each grid is refreshed by its own
            // AfterPerformCallback handler instead.
            if (!IsPostBack)
            {
                var comprador = new MmtComprador();
                comprador.IdComprador = this.IdComprador;
                comprador.Fill();

                // Appends the trade name to whatever caption the markup gave the first layout
                // item.
                frlComprador.Items[0].Caption += comprador.NombreComercial;
                lblDireccion.Text = comprador.Direccion;
                lblPais.Text = comprador.NombrePais;
                lblPaginaWeb.Text = comprador.PaginaWeb;
                lblTelefono.Text = comprador.NumeroTelefono;
                txtActividadComercialOtros.Text = comprador.OtraActividadComercial;
                txtNumeroTiendas.Text = comprador.NumeroCentrosDistribucion.ToString();
                rblFormaImmportacion.Value = comprador.FormaImportacion;
                txtOtrosFormaPago.Text = comprador.OtraFormaPago;

                lblAnioFundacion.Text = comprador.AnioFundacion.ToString();
                CargarCertificaciones();
                CargarContactos();
                CargarImportacionesCa();
                CargarActividad();
                CargarImportacionesGuatemala();
                CargarCentrosDistribucion();
                CargarDistribuidor();
                CargarFormaPago();
                CargarPlazoCredito();
                CargarFeria();
            }
        }


        /// <summary>
        /// Loads the buyer's certification list, then sets Cumple on the first entry whose
        /// IdCertificacion matches each certification returned by MmtSocioCertificacion for the
        /// session profile. Entries with no match keep their loaded value. Example: if the second
        /// call returns ids 3 and 7 and the list holds 3 but not 7, only the entry for 3 is marked.
        /// </summary>
        private void CargarCertificaciones()
        {
            var lstCertComprador = MmtCompradorCertificacion.Obtener(this.IdComprador);
            MmtSocioCertificacion.Obtener(Config.Usuario.IdPerfil, Config.PathDocumentosAdjuntos).ForEach(x =>
            {
                var cumpletmp = lstCertComprador.Where(item => item.IdCertificacion == x.IdCertificacion);
                // The entries are objects, so setting Cumple on the first match changes the entry
                // inside lstCertComprador that the grid binds to. Later matches stay unchanged.
                if (cumpletmp.Any()) cumpletmp.ToList()[0].Cumple = true;
            });

            gridCertificaciones.DataSource = lstCertComprador;
            gridCertificaciones.DataBind();
        }

        protected void gridCertificaciones_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarCertificaciones();
        }

        private void CargarContactos()
        {
            gridContacto.DataSource = MmtContacto.Obtener(this.IdComprador, Config.PathDocumentosAdjuntos);
            gridContacto.DataBind();
        }

        protected void gridContacto_OnAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarContactos();
        }

        /// <summary>
        /// Loads the buyer's importations for code C into gridImportacionCA.
        /// CargarImportacionesGuatemala reads the same source with code G for the other grid.
        /// </summary>
        private void CargarImportacionesCa()
        {
            gridImportacionCA.DataSource = MmtCompradorImportacion.Obtener(this.IdComprador, "C");
            gridImportacionCA.DataBind();
        }

        private void CargarImportacionesGuatemala()
        {
            gridImportacion.DataSource = MmtCompradorImportacion.Obtener(this.IdComprador, "G");
            gridImportacion.DataBind();
        }

        /// <summary>
        /// Binds the full activity catalogue first and then checks the items this buyer has,
        /// because selecting before DataBind would find no items. Ids are compared as strings
        /// against the item values, and ids missing from the catalogue are skipped.
        /// </summary>
        private void CargarActividad()
        {
            lstchkActividadComercial.DataSource = MmtActividadComercial.Obtener();
            lstchkActividadComercial.DataBind();

            MmtCompradorActividad.Obtener(this.IdComprador).ForEach(x =>
            {
                var item = lstchkActividadComercial.Items.FindByValue(x.IdActividadComercial.ToString());
                if (item != null) item.Selected = true;
            });
        }

        protected void gridImportacion_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarImportacionesGuatemala();
        }

        protected void gridImportacionCA_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarImportacionesCa();
        }

        private void CargarCentrosDistribucion()
        {
            gridCentrosDistribucion.DataSource = MmtCompradorDistribucion.Obtener(this.IdComprador);
            gridCentrosDistribucion.DataBind();
        }

        protected void gridCentrosDistribucion_OnAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarCentrosDistribucion();
        }

        protected void gridFormaImportar_OnAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarDistribuidor();
        }

        private void CargarDistribuidor()
        {
            gridFormaImportar.DataSource = MmtCompradorDistribuidor.Obtener(this.IdComprador);
            gridFormaImportar.DataBind();
        }

        public void CargarFormaPago()
        {
            gridFormaPago.DataSource = MmtCompradroFormaPago.Obtener(this.IdComprador);
            gridFormaPago.DataBind();
        }

        public void CargarPlazoCredito()
        {
            gridPlazoCredito.DataSource = MmtCompradorPlazoCredito.Obtener(this.IdComprador);
            gridPlazoCredito.DataBind();
        }

        protected void gridFormaPago_OnAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarFormaPago();
        }

        protected void gridPlazoCredito_OnAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarPlazoCredito();
        }

        private void CargarFeria()
        {
            gridFeria.DataSource = MmtCompradorFeria.Obtener(this.IdComprador);
            gridFeria.DataBind();
        }

        protected void gridFeria_OnAfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarFeria();
        }
    }
}
