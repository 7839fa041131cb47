using Connecting.Core;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using DevExpress.Web;
using DevExpress.Web.Data;

namespace Connecting.Web
{
    public partial class FormCategoriaProducto : System.Web.UI.Page
    {
        #region Propiedades
        /// <summary>
        /// Configuración de la aplicación
        /// </summary>
        public ConfiguracionApp Config
        {
            // Null when the session has expired or the user never logged in; Page_Load sends the
            // user to the login page in that case.
            get { return (ConfiguracionApp)Session["Configuracion"]; }
        }
        #endregion

        #region Page events
        /// <summary>
        /// Método que se ejecuta cunado se carga la página
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Config == null)
            {
                // A postback here may be a DevExpress callback, whose response is not a normal
                // page, so the redirect goes through RedirectOnCallback instead of
                // Response.Redirect.
                if (IsPostBack)
                {
                    ASPxWebControl.RedirectOnCallback("FormLogin.aspx");
                }
                else
                {
                    Response.Redirect("FormLogin.aspx");
                }

                // Stop here so that no code below runs without a Config.
                return;
            }

            try
            {
                if (!IsPostBack)
                {
                    CargarPerfiles();
                }

                // Inserts take their profile from the combo, so inserting is allowed only once a
                // profile is chosen. This is checked again on every request.
                grid.SettingsDataSecurity.AllowInsert = cmbPerfilProducto.Value != null;
            }
            catch (Exception ex)
            {
                lblError.Text = "Error cargando la pagina: " + ex.Message;
            }
        }
        #endregion

        #region Controles
        /// <summary>
        /// Método para llenar los datos en el combo de perfiles
        /// </summary>
        private void CargarPerfiles()
        {
            cmbPerfilProducto.DataSource = PerfilProducto.Obtener();
            cmbPerfilProducto.DataBind();
        }

        /// <summary>
        /// Método que llena la grid de categoria
        /// </summary>
        /// <param name="idPerfil"></param>
        private void CargarCategoria(int idPerfil)
        {
            grid.DataSource = MmtCategoriaProducto.Obtener(idPerfil);
            grid.DataBind();
        }

        /// <summary>
        /// Método que se ejecuta cunado se va a eliminar una categoria
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // Cancel the grid's own delete because the row is removed through MmtCategoriaProducto
            // and the grid is then bound again by hand.
            e.Cancel = true;

            var obj = new MmtCategoriaProducto { IdCategoriaProducto = int.Parse(e.Keys[0].ToString()) };
            
            obj.Borrar(Config.Usuario.IdUsuario);

            CargarCategoria(int.Parse(cmbPerfilProducto.Value.ToString()));
        }

        /// <summary>
        /// Método que se llama cuando se va a insertar un dato
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            e.Cancel = true;

            var obj = new MmtCategoriaProducto();

            obj.NombreCategoriaProducto = e.NewValues["NombreCategoriaProducto"].ToString();

            obj.IdPerfilProducto = int.Parse(cmbPerfilProducto.Value.ToString());

            obj.UsuarioIngresa = Config.Usuario.IdUsuario;

            obj.Insertar();

            // The edit form stays open while e.Cancel is true, so it is closed here.
            grid.CancelEdit();

            CargarCategoria(obj.IdPerfilProducto);
        }

        /// <summary>
        /// Método que se ejecuta cunado se va a actualizar una categoria
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            e.Cancel = true;

            var obj = new MmtCategoriaProducto();

            obj.IdCategoriaProducto = int.Parse(e.Keys[0].ToString());
            obj.NombreCategoriaProducto = e.NewValues["NombreCategoriaProducto"].ToString();
            obj.UsuarioModifica = Config.Usuario.IdUsuario;
            // Uses the web server's local clock.
            obj.FechaModifica = DateTime.Now;

            obj.Actualizar();

            grid.CancelEdit();

            CargarCategoria(int.Parse(cmbPerfilProducto.Value.ToString()));
        }

        /// <summary>
        /// Método que se ejecuta después de una operación
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void grid_AfterPerformCallback(object sender, ASPxGridViewAfterPerformCallbackEventArgs e)
        {
            // The grid's DataSource is not kept between callbacks, so the grid is bound again
            // after each one. With no profile selected, nothing is loaded.
            if (cmbPerfilProducto.Value != null)
            {
                CargarCategoria(int.Parse(cmbPerfilProducto.Value.ToString()));
            }
        }
        #endregion
    }
}
