/*
 * Changes the signed-in user's password through a callback that returns a message string as its
 * result. The new password must match its confirmation field.
 */
using DevExpress.Web;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Connecting.Core;


namespace Connecting.Web
{
    public partial class FormCambiarClave : System.Web.UI.Page
    {
       
        public ConfiguracionApp Config
        {
            get { return (ConfiguracionApp)Session["Configuracion"]; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void callback_Callback(object source, CallbackEventArgs e)
        {
            e.Result = CambiarClave();
        }
        
        /// <summary>
        /// Encrypts the typed current password and compares it with the stored one. On a match it
        /// saves the encrypted new password and copies it into the session user, so a later change
        /// checks against the new value. Any exception becomes an "Error:" message instead of
        /// failing the callback.
        /// </summary>
        public string CambiarClave()
        {
            try
            {
                if (!Config.Usuario.Clave.Equals(SIE.Tools.Encript.Encriptar(txtClaveActual.Text)))
                    return Resources.recGlobales.CambiarClaveInvalida;

                var objsegusuario = new SegUsuario(Config.Usuario.IdUsuario);
                objsegusuario.Clave = SIE.Tools.Encript.Encriptar(txtNuevaClave.Text);
                objsegusuario.CambiarContraseñaExterno();
                Config.Usuario.Clave = objsegusuario.Clave;

                return Resources.recGlobales.CambiarClaveFinal;
                
            }
            catch (Exception ex)
            {
                return "Error: " + ex.Message;
            }
        }


        protected void txtNuevaClaveConfirmar_Validation(object sender, ValidationEventArgs e)
        {
            // Adds the mismatch error only when earlier checks passed, so their message is kept.
            if (e.IsValid && txtNuevaClave.Text != txtNuevaClaveConfirmar.Text)
            {
                e.ErrorText = lblClavesNoCoinciden.Text;
                e.IsValid = false;
            }
        }
    }
}
