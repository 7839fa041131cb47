/*
 * Shows a read-only detail view of one partner, chosen by the Id query parameter and built the
 * same way as the buyer page. On the first request Page_Load fills the partner record, copies its
 * fields into labels and text boxes, and runs the Cargar methods that bind the grids and check
 * lists. Grid callbacks rebind only their own grid. The attached-files grid builds each row's link
 * as that row's hyperlink loads.
 */
using Connecting.Core;
using DevExpress.Web;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Connecting.Web
{
    public partial class DetalleSocio : System.Web.UI.Page
    {
        public ConfiguracionApp Config
        {
            get { return Session["Configuracion"] as ConfiguracionApp; }
            set { Session["Configuracion"] = value; }
        }

        /// <summary>
        /// Gives the partner id from the Id query parameter, read again on each access. An empty
        /// value gives 0, and non-numeric text makes Int32.Parse throw.
        /// </summary>
        public Int32 IdSocio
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
            // Postbacks and callbacks skip this block, and each grid reloads itself in its
            // AfterPerformCallback handler.
            if (!IsPostBack)
            { 
                var socio = new MmtSocio();
                socio.IdSocio = IdSocio;
                socio.Fill();

                frlSocio.Items[0].Caption += socio.NombreComercial;
                lblDireccion.Text = socio.Direccion;
                lblSkype.Text = socio.UsuarioSype;
                lblPaginaWeb.Text = socio.PaginaWeb;
                lblTelefono.Text = socio.NumeroTelefono;
                lblEmpleados.Text = socio.NumeroEmpleados.ToString();
                lblFunadacion.Text = socio.AnioFundacion.ToString();
                txtOtrosCompradorBusca.Text = socio.OtrosCompradorBusca;
                txtDetalleCompradorBusca.Text = socio.DetalleTipoCompradorBusca;
                txtClienteCtoInmediato.Text = socio.ClienteContactoInmediato;

                CargarCertificaciones();
                CargarContactos();
                CargarExportaActualmente();
                CargarMercadosCrecimiento();
                CargarAumentoPorcental();
                CargarMercadosSolicita();
                CargarPerfilComprador();
                CargarDocumentosAdjuntos();
            }
        }
        
        /// <summary>
        /// Loads the certification list for the session user's profile, then sets Cumple on the
        /// first entry matching each certification returned for this partner. Unmatched entries
        /// keep their loaded value. Example: partner ids 2 and 5 against a list holding 2 and 9
        /// flag only the entry for 2.
        /// </summary>
        private void CargarCertificaciones()
        {
            var lstCertComprador = MmtCompradorCertificacion.Obtener(this.Config.Usuario.IdPerfil);
            MmtSocioCertificacion.Obtener(this.IdSocio, Config.PathDocumentosAdjuntos).ForEach(x =>
            {
                var cumpletmp = lstCertComprador.Where(item => item.IdCertificacion == x.IdCertificacion);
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
            gridContactos.DataSource = MmtContacto.Obtener(this.IdSocio, Config.PathDocumentosAdjuntos);
            gridContactos.DataBind();
        }
        
        protected void gridContactos_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarContactos();
        }

        /// <summary>
        /// Replaces whatever error text the grid would show for a failed callback with one fixed
        /// message.
        /// </summary>
        protected void gridContactos_CustomErrorText(object sender, ASPxGridViewCustomErrorTextEventArgs e)
        {
            e.ErrorText = "Error al crear el contacto";
        }

        private void CargarExportaActualmente()
        {
            gridPaisExporta.DataSource = MmtSocioPaisExporta.Obtener(this.IdSocio);
            gridPaisExporta.DataBind();
        }

        protected void gridPaisExporta_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarExportaActualmente();
        }

        private void CargarMercadosCrecimiento()
        {
            gridMercadosCrecimiento.DataSource =MmtSocioMercado.Obtener(this.IdSocio);
            gridMercadosCrecimiento.DataBind();
        }

        protected void gridMercadosCrecimiento_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarMercadosCrecimiento();
        }

        private void CargarAumentoPorcental()
        {
            gridAumentoPorcentual.DataSource = MmtSocioCrecimiento.Obtener(this.IdSocio);
            gridAumentoPorcentual.DataBind();
        }

        protected void gridAumentoPorcentual_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarAumentoPorcental();
        }
        
        /// <summary>
        /// Binds every country before checking the partner's requested markets, because FindByValue
        /// searches only bound items. Countries not in the list return null and are skipped.
        /// </summary>
        private void CargarMercadosSolicita()
        {
            lstMercadoSolicita.DataSource = MmtPais.Obtener();
            lstMercadoSolicita.DataBind();

            MmtSocioMercadoContactar.Obtener(this.IdSocio).ForEach(x =>
            {
                var item = lstMercadoSolicita.Items.FindByValue(x.IdPais);
                if (item != null) item.Selected = true;
            });
        }

        /// <summary>
        /// Uses the activity catalogue as the buyer-profile options and checks those recorded for
        /// this partner, binding first and selecting second.
        /// </summary>
        private void CargarPerfilComprador()
        {
            lstPerfilComprador.DataSource = MmtActividadComercial.Obtener();
            lstPerfilComprador.DataBind();

            MmtSocioPerfilCompr.Obtener(this.IdSocio).ForEach(x =>
            {
                var item = lstPerfilComprador.Items.FindByValue(x.IdActividadComercial);
                if (item != null) item.Selected = true;
            });
        }

        public void CargarDocumentosAdjuntos()
        {
            gridDocumentosAdjuntos.DataSource = MmtSocioDocAdjunto.Obtener(this.IdSocio);
            gridDocumentosAdjuntos.DataBind();
        }

        protected void gridDocumentosAdjuntos_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            CargarDocumentosAdjuntos();
        }

        /// <summary>
        /// Runs as each template hyperlink in the attached-files grid loads. The hyperlink's naming
        /// container is its row's template, and that template's VisibleIndex fetches the bound row
        /// object. When that object is not an MmtSocioDocAdjunto, the link keeps its markup text
        /// and URL.
        /// </summary>
        protected void hlkDocAdjunto_Load(object sender, EventArgs e)
        {
            var hlk = sender as ASPxHyperLink;
            var row = hlk.NamingContainer as GridViewDataItemTemplateContainer;
            var item = gridDocumentosAdjuntos.GetRow(row.VisibleIndex) as MmtSocioDocAdjunto;
          
            if (item != null)
            {
                hlk.Text = item.NombreArchivo;
                // The link calls the client-side MostrarArchivo function with the file location
                // inside single quotes.
                hlk.NavigateUrl = string.Format("javascript:MostrarArchivo('{0}');",item.Ubicacion);
            }
        }
    }
}
