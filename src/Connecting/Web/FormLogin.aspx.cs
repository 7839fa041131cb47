/*
 * Signs users in either against the domain directory or against locally stored credentials,
 * depending on the type recorded for the user name. Directory users have their name and email
 * copied from the directory and saved locally with an update or insert. External users with a
 * temporary or expired password are sent to the change-password page. The configuration is placed
 * in session before validation, and the whole session is abandoned when access is refused. On
 * success a language cookie is set and the user goes to Default.aspx.
 */
using Connecting.Core;
using Connecting_Web;
using System;
using System.DirectoryServices.AccountManagement;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Connecting.Web
{
    public partial class FormLogin : System.Web.UI.Page
    {
        #region PageEvents
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Opening the login page fresh ends any existing session, so it also acts as a
                // logout.
                Session.Abandon();
            }

            SetFocus(txtNombreUsuario);
        }
        #endregion

        /// <summary>
        /// Validar y enviar al acceso
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from validation, such as a directory lookup failure, is shown as
                // text instead of an error page.
                ValidarUsuario();
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        #region Validaciones
        /// <summary>
        /// Método que valida el usuario contra el active directory
        /// </summary>
        public void ValidarUsuario()
        {
            SegUsuario usuario = new SegUsuario();

            usuario.IdUsuario = txtNombreUsuario.Text;

            // Fills TipoUsuario from the entered name; it decides which branch of the switch below
            // runs.
            usuario.ObtenerTipoUsuario();

            var acceso = false;

            // A type matching neither case leaves acceso false, so the login is refused.
            switch (usuario.TipoUsuario)
            {
                case (int)Global_asax.TipoUsuario.ActiveDirectory:
                    usuario.FillAd();
                    usuario.Clave = txtClave.Text;

                    // Stored before checking the password; the rejection path below abandons the
                    // session when validation fails.
                    Session["Configuracion"] = new ConfiguracionApp(usuario);

                    if (ValidateUserActiveDirectory(usuario))
                    {
                        acceso = true;
                    }

                    break;
                case (int)Global_asax.TipoUsuario.Externo:
                    usuario.FillExterno();

                    Session["Configuracion"] = new ConfiguracionApp(usuario);

                    // The typed password is encrypted before ClaveValida compares it.
                    if (usuario.ClaveValida(SIE.Tools.Encript.Encriptar(txtClave.Text)))
                    {
                        // A temporary flag of "S" or a password that is no longer current forces a
                        // change before entry.
                        if (usuario.EsClaveTemporal.Equals("S") || !usuario.ClaveVigente())
                        {
                            Response.Redirect("FormCambiarClave.aspx");
                        }
                        else
                        {
                            acceso = true;
                        }
                    }
                    break;
            }

            if (!acceso)
            {
                //si los datos no son correctos
                Session.Abandon();
                lblError.Text = "Usuario no valido";
                return;
            }

            //guardar cookie idioma
            Response.Cookies.Add(new HttpCookie("Idioma", usuario.Idioma == 1 ? "es-GT":"en-US"));

            //ir a la página de default
            Response.Redirect("Default.aspx");
        }
        #endregion

        #region Active directory
        /// <summary>
        /// Método que valida las credenciales contra el directorio de usuarios
        /// </summary>
        /// <returns></returns>
        private bool ValidateUserActiveDirectory(SegUsuario pUsuario)
        {
            var usuarioValido = false;

            // The domain name comes from the NombreDominio application setting.
            using (PrincipalContext pc = new PrincipalContext(ContextType.Domain, WebConfigurationManager.AppSettings["NombreDominio"]))
            {
                usuarioValido = pc.ValidateCredentials(pUsuario.IdUsuario, pUsuario.Clave, ContextOptions.Negotiate);

                // The lookup runs even when the password was wrong, so the local record is
                // refreshed for any account the directory finds.
                using (UserPrincipal oUserPrincipal = UserPrincipal.FindByIdentity(pc, pUsuario.IdUsuario))
                {
                    if (oUserPrincipal == null)
                    {
                        // An account the directory cannot find still returns the credential check
                        // result, with no local record saved.
                        return usuarioValido;
                    }

                    pUsuario.CorreoElectronico = oUserPrincipal.EmailAddress;
                    // Joins given, middle and surname with single spaces and a trailing space.
                    pUsuario.NombreUsuario = string.Format("{0} {1} {2} ", oUserPrincipal.GivenName, oUserPrincipal.MiddleName, oUserPrincipal.Surname);
                    pUsuario.FechaModifica = DateTime.Now;

                    if (!String.IsNullOrEmpty(pUsuario.NombreUsuario))
                    {
                        GrabarUsuario(pUsuario);
                    }
                }
            }

            return usuarioValido;
        }

        /// <summary>
        /// Método que guarda o actualiza el usuario del active directory
        /// </summary>
        /// <param name="pUsuario"></param>
        private void GrabarUsuario(SegUsuario pUsuario)
        {
            // Updates the local copy when one exists, otherwise inserts it.
            if (pUsuario.ExisteAd())
            {
                pUsuario.ActualizarAd();
            }
            else
            {
                pUsuario.InsertarAd();
            }
        }
        #endregion
    }
}
