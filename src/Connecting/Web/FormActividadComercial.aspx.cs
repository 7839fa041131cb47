/*
 * Maintains the list of commercial activities in one editable grid. Page_Load sends users without
 * a session configuration to the login page. Otherwise it rebinds the grid on every request, so
 * callbacks have data to work on. The row handlers cancel the grid's own data operation, write the
 * change through MmtActividadComercial with the session user's id, and rebind the grid from a
 * fresh read.
 */
using Connecting.Core;
using DevExpress.Web;
using DevExpress.Web.Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Connecting.Web
{
    public partial class FormActividadComercial : System.Web.UI.Page
    {
        public ConfiguracionApp Config
        {
            get { return Session["Configuracion"] as ConfiguracionApp; }
            set { Session["Configuracion"] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Config == null)
            {
                // Postbacks, grid callbacks among them, redirect through RedirectOnCallback, since
                // a callback cannot follow a normal redirect.
                if (IsPostBack) { ASPxWebControl.RedirectOnCallback("FormLogin.aspx"); return; }
                Response.Redirect("FormLogin.aspx"); return;
            }


            grid.DataSource = MmtActividadComercial.Obtener();
            grid.DataBind();
        }

        protected void grid_RowDeleting(object sender, ASPxDataDeletingEventArgs e)
        {
            // Cancel stops the grid from applying the change to its data source; the call to
            // Borrar below does the work instead.
            e.Cancel = true;
            var actividadComercial = new MmtActividadComercial();
            actividadComercial.IdActividadComercial = Int32.Parse(e.Keys[0].ToString());
            actividadComercial.Borrar(this.Config.Usuario.IdUsuario);
            grid.DataSource = MmtActividadComercial.Obtener();
            grid.DataBind();
        }

        protected void grid_RowInserting(object sender, ASPxDataInsertingEventArgs e)
        {
            e.Cancel = true;
            var actividadComercial = new MmtActividadComercial();
            actividadComercial.ActividadComercial = e.NewValues["ActividadComercial"].ToString();
            actividadComercial.UsuarioIngresa = this.Config.Usuario.IdUsuario;
            actividadComercial.Insertar();
            // CancelEdit closes the edit form, which the canceled event would otherwise leave
            // open.
            this.grid.CancelEdit();
            grid.DataSource = MmtActividadComercial.Obtener();
            grid.DataBind();
        }

        protected void grid_RowUpdating(object sender, ASPxDataUpdatingEventArgs e)
        {
            e.Cancel = true;
            var actividadComercial = new MmtActividadComercial();
            // The id comes from the edited values, not from e.Keys, so the edit form must carry
            // IdActividadComercial.
            actividadComercial.IdActividadComercial = Int32.Parse(e.NewValues["IdActividadComercial"].ToString());
            actividadComercial.ActividadComercial = e.NewValues["ActividadComercial"].ToString();
            actividadComercial.UsuarioModifica = this.Config.Usuario.IdUsuario;
            actividadComercial.FechaModifica = DateTime.Now;
            actividadComercial.Actualizar();
            this.grid.CancelEdit();
            grid.DataSource = MmtActividadComercial.Obtener();
            grid.DataBind();
        }
    }
}
