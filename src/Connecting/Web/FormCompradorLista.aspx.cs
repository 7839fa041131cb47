/*
 * Lists buyers for administrators and sends everyone else straight to their own buyer detail page.
 * Every request first checks the session configuration and returns to the login page if it is
 * missing. Opening the editor on the NombreComercial column of a row stores that row's key and
 * name as the selected buyer profile, then redirects to the detail page. Errors are passed to
 * client script through the grid's cpMsgError property rather than thrown.
 */
using Connecting.Core;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web;
using DevExpress.Web.Data;

namespace Connecting.Web
{
    public partial class FormCompradorLista : System.Web.UI.Page
    {

        #region Propiedades

        /// <summary>
        /// Comprador
        /// </summary>
        public MmtComprador Comprador
        {
            // Reads through the session with as, so a missing or differently typed entry yields
            // null instead of an exception.
            get { return Session["Comprador"] as MmtComprador; }
            set { Session["Comprador"] = value; }
        }

        /// <summary>
        /// Configuración de la aplicación
        /// </summary>
        public ConfiguracionApp Config
        {
            get { return Session["Configuracion"] as ConfiguracionApp; }
            set { Session["Configuracion"] = value; }
        }

        #endregion

        #region Methods

        protected void Page_Load(object sender, EventArgs e)
        {
            // No configuration means no login; a postback here is a DevExpress callback, which
            // cannot use Response.Redirect.
            if (Config == null)
            {
                if (IsPostBack)
                {
                    ASPxWebControl.RedirectOnCallback("FormLogin.aspx");
                }
                else
                {
                    Response.Redirect("FormLogin.aspx");
                }

                return;
            }

            try
            {
                if (Config.Usuario.EsAdministrador)
                {
                    // An argument of 0 is what this page passes when it loads buyers for the
                    // administrator list.
                    gridComprador.DataSource = MmtComprador.Obtener(0);
                    gridComprador.DataBind();
                }
                else
                {
                    // A fresh empty buyer replaces any buyer left in session before the detail
                    // page opens.
                    Comprador = new MmtComprador();

                    Response.Redirect("DetalleComprador.aspx?Id=" + Config.Usuario.IdPerfil);
                }

                // An empty message on success lets client script tell this case from the error
                // below.
                gridComprador.JSProperties["cpMsgError"] = string.Empty;
            }
            catch (Exception ex)
            {
                gridComprador.JSProperties["cpMsgError"] = ex.Message;
            }
        }

        protected void gridComprador_CellEditorInitialize(object sender, ASPxGridViewEditorEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "NombreComercial")
                {
                    Comprador = new MmtComprador();

                    // A missing key becomes profile 0; a key of 15 gives
                    // DetalleComprador.aspx?Id=15.
                    Config.Usuario.IdPerfil = e.KeyValue == null ? 0 : int.Parse(e.KeyValue.ToString());

                    Config.Usuario.TipoPerfilSeleccionado = TipoPerfil.COMPRADOR;

                    Config.Usuario.NombrePerfil = e.Value == null ? string.Empty : e.Value.ToString();

                    // Running inside a grid callback, the redirect must go through
                    // RedirectOnCallback.
                    ASPxWebControl.RedirectOnCallback("DetalleComprador.aspx?Id=" + Config.Usuario.IdPerfil);
                }
            }
            catch (Exception ex)
            {

                gridComprador.JSProperties["cpMsgError"] = ex.Message;
            }
        }
        #endregion
    }
}
