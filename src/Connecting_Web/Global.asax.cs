using Connecting.Core;
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Web;
using System.Web.Configuration;
using System.Web.SessionState;

namespace Connecting_Web
{
    public class Global_asax : System.Web.HttpApplication
    {
        protected void Application_Start(object sender, EventArgs e)
        {
            // Errors raised by DevExpress callbacks are sent to Application_Error.
            DevExpress.Web.ASPxWebControl.CallbackError += new System.EventHandler(this.Application_Error);
            // Database setup runs once per application start, using the "cnAplicacion" connection
            // string and provider.
            DBInit.InitDataBase(WebConfigurationManager.ConnectionStrings["cnAplicacion"].ConnectionString, WebConfigurationManager.ConnectionStrings["cnAplicacion"].ProviderName);
        }

        protected void Application_End(object sender, EventArgs e)
        {

        }

        void Application_Error(object sender, EventArgs e)
        {

        }

        void Session_Start(object sender, EventArgs e)
        {
            // Creates the key with null, and pages read null as not logged in.
            Session.Add("Configuracion", null);
        }

        /// <summary>
        /// Culture is thread-bound, so it is set again on every request. An unknown culture name in
        /// the cookie makes the CultureInfo constructor throw.
        /// </summary>
        protected void Application_BeginRequest(Object sender, EventArgs e)
        {
            //Default culture, unless a cookie holds the chosen one
            string cultureType = "es-GT";

            //Get the cookie from the Request
            if (HttpContext.Current.Request.Cookies["Idioma"] != null)
                cultureType = HttpContext.Current.Request.Cookies["Idioma"].Value;

            //Culture is based on current thread
            //dynamically set the culture based on the above
            SetCulture(cultureType);
        }

        void Session_End(object sender, EventArgs e)
        {
            // Código que se ejecuta cuando finaliza la sesión. 
            // Nota: El evento Session_End se desencadena sólo con el modo sessionstate
            // se establece como InProc en el archivo Web.config. Si el modo de sesión se establece como StateServer 
            // o SQLServer, el evento no se genera.
            if (Session["Configuracion"] != null)
                ((ConfiguracionApp)Session["Configuracion"]).Usuario.ActualizarUltimoAcceso();
        }

        private void SetCulture(string lang)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(lang);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
        }

        /// <summary>
        /// Must use the same cookie name and default as Application_BeginRequest, or the reported
        /// language will differ from the culture actually applied.
        /// </summary>
        public static string GetCurrentLanguage()
        {
            //Default
            var culture = "es-GT";

            var idioma = HttpContext.Current.Request.Cookies["Idioma"];
            if (idioma != null)
                culture = idioma.Value;

            return culture;
        }

        public enum TipoUsuario
        {
            ActiveDirectory = 1,
            Externo = 2,
        }
    }
}
