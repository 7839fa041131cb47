/*
 * Drives the site through Sitio sessions to check sign-in and what follows it: the menu after
 * entry, the language cookie, rejected logins, forced password changes, domain accounts, changing
 * the password and signing out. Each test makes new Sitio objects, each with its own cookie
 * container, so sessions stay apart. Sql and NuevoUsuario prepare or read seg_usuario rows, so
 * most tests use a user of their own. The fixed accounts comprador, socio and jperez must already
 * be known to the site.
 */
using System;
using System.Net;
using Xunit;
using static Connecting.Tests.Sitio;

namespace Connecting.Tests
{
    public class AccesoTests
    {
        [Fact]
        public void ElSitioAbreElLoginYElMenuLlevaACadaPagina()
        {
            // The empty path is the site root; a session that has not signed in ends on the login
            // page after redirects, and Url holds the final address.
            var s = new Sitio().Get("");
            Assert.EndsWith("/FormLogin.aspx", s.Url);
            s.Login(NuevoUsuario("Clave1"), "Clave1");
            Assert.EndsWith("/Default.aspx", s.Url);
            // Links are matched by their href in the decoded HTML, so each page name must appear
            // as a relative link.
            foreach (var pagina in new[] { "FormActividadComercial", "FormCategoriaProducto", "FormCompradorLista", "FormCambiarClave", "FormCerrarSesion" })
                Assert.Contains("href=\"" + pagina + ".aspx\"", s.Html);
            Assert.Contains("deshabilitado", s.Get("FormCafeDeshabilitado.aspx").Html);
            Assert.EndsWith("/WebForm1.aspx", s.Get("WebForm1.aspx").Url);
        }

        [Fact]
        public void UnUsuarioExternoEntraConSuClaveYSuIdioma()
        {
            var s = new Sitio().Login("comprador", "Comprador1");
            Assert.EndsWith("/Default.aspx", s.Url);
            // The cookie is read back from the session's own container at Base, where sign-in left
            // it.
            Assert.Equal("en-US", s.Cookies.GetCookies(Base)["Idioma"].Value);
            Assert.Equal("es-GT", new Sitio().Login("socio", "Socio1").Cookies.GetCookies(Base)["Idioma"].Value);
        }

        [Fact]
        public void UnaClaveErradaOUnUsuarioVacioNoEntranYUnaClaveTemporalOVencidaSeCambia()
        {
            var s = new Sitio().Login("comprador", "Otra1");
            Assert.EndsWith("/FormLogin.aspx", s.Url);
            Assert.Contains("Usuario no valido", s.Html);
            // The same session is reused; Login starts again from the login page, so the empty
            // user name is posted on a fresh form.
            s.Login("", "Otra1");
            Assert.EndsWith("/FormLogin.aspx", s.Url);
            Assert.Contains("Usuario no valido", s.Html);
            // NuevoUsuario with "S" marks the password as temporary, which sends sign-in to the
            // change page instead of Default.aspx.
            Assert.EndsWith("/FormCambiarClave.aspx", new Sitio().Login(NuevoUsuario("Temporal1", "S"), "Temporal1").Url);
            var vencido = NuevoUsuario("Clave1");
            // Moving the expiry to yesterday makes an ordinary password count as expired, which
            // gives the same redirect as a temporary one.
            Sql("update seg_usuario set fechavencimiento = now() - interval '1 day' where idusuario = @p0", vencido);
            Assert.EndsWith("/FormCambiarClave.aspx", new Sitio().Login(vencido, "Clave1").Url);
        }

        [Fact]
        public void UnaCuentaDelDominioEntraYQuedaGuardada()
        {
            // Removing the row first makes the next sign-in create it, so the assertions see what
            // that sign-in stored.
            Sql("delete from seg_usuario where idusuario = 'jperez'");
            Assert.EndsWith("/Default.aspx", new Sitio().Login("jperez", "Dominio1").Url);
            // Type 1 tells this row apart from the type 2 users that NuevoUsuario makes; the
            // stored name is compared exactly, including the space before the separator.
            Assert.Equal("Juan Carlos Pérez |jperez@connecting.local", Sql("select nombreusuario || '|' || correoelectronico from seg_usuario where idusuario = 'jperez' and tipousuario = 1"));
            Sql("update seg_usuario set correoelectronico = null where idusuario = 'jperez'");
            new Sitio().Login("jperez", "Dominio1");
            // A second sign-in refills the cleared e-mail, so an existing row is updated as well
            // as created.
            Assert.Equal("jperez@connecting.local", Sql("select correoelectronico from seg_usuario where idusuario = 'jperez'"));
            Assert.Contains("Usuario no valido", new Sitio().Login("jperez", "Otra1").Html);
        }

        [Fact]
        public void LaCookieIdiomaDaLaCulturaDeLaPeticion()
        {
            var s = new Sitio().Login("comprador", "Comprador1");
            Assert.Contains("12.50", s.Get("DetalleSocio.aspx?Id=2").Html);
            s.Cookies.Add(Base, new Cookie("Idioma", "de-DE"));
            // The same page in the same session, with the culture now German, prints the amount
            // with a decimal comma: 12.50 becomes 12,50.
            Assert.Contains("12,50", s.Get("DetalleSocio.aspx?Id=2").Html);
        }

        [Fact]
        public void CambiarLaClave()
        {
            var id = NuevoUsuario("Temporal1", "S");
            var s = new Sitio().Login(id, "Temporal1");
            var callback = s.Target("callback");
            // The callback is posted with an empty argument and the three password boxes, which
            // are matched by the end of their names.
            s.Post(callback, "", "txtClaveActual", "Otra1", "txtNuevaClave", "Nueva1", "txtNuevaClaveConfirmar", "Nueva1");
            Assert.Contains("La clave digitada no es valida", s.Html);
            s.Post(callback, "", "txtClaveActual", "Temporal1", "txtNuevaClave", "Nueva1", "txtNuevaClaveConfirmar", "Nueva2");
            Assert.Contains("<span class=\"error\">La nueva clave y su confirmación no coinciden", s.Html);
            // A failed change leaves the password still marked temporary.
            Assert.Equal("S", Sql("select esclavetemporal from seg_usuario where idusuario = @p0", id));
            s.Post(callback, "", "txtClaveActual", "Temporal1", "txtNuevaClave", "Nueva1", "txtNuevaClaveConfirmar", "Nueva1");
            Assert.Contains("Tu contraseña ha sido cambiada", s.Html);
            Assert.EndsWith("/Default.aspx", new Sitio().Login(id, "Nueva1").Url);
            Assert.Contains("Usuario no valido", new Sitio().Login(id, "Temporal1").Html);
        }

        [Fact]
        public void CerrarSesionGuardaElUltimoAcceso()
        {
            var id = NuevoUsuario("Clave1");
            var s = new Sitio().Login(id, "Clave1").Get("FormCerrarSesion.aspx");
            Assert.EndsWith("/FormLogin.aspx", s.Url);
            // IsType fails on DBNull, so this checks that sign-out wrote a timestamp.
            Assert.IsType<DateTime>(Sql("select ultimoacceso from seg_usuario where idusuario = @p0", id));
            // After sign-out the same session can no longer open protected pages.
            Assert.EndsWith("/FormLogin.aspx", s.Get("FormActividadComercial.aspx").Url);
        }
    }
}
