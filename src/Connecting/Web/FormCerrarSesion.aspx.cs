using Connecting.Core;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Connecting.Web
{
    public partial class FormCerrarSesion : System.Web.UI.Page
    {
        /// <summary>
        /// Evento que se ejecuta cuando se carga la pagina
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Clears Config and all other session values before sending the user back to login.
            Session.Abandon();
            Response.Redirect("FormLogin.aspx");
        }
    }
}
