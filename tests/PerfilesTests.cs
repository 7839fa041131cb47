/*
 * Checks the buyer list and the two read-only profile pages, each viewed by the other kind of
 * user. The data comes from seeded rows (buyer 1, partner 2) and from a buyer inserted while the
 * test runs. The assertions search the decoded HTML for field values, ticked boxes and selected
 * list items.
 */
using Xunit;
using static Connecting.Tests.Sitio;

namespace Connecting.Tests
{
    public class PerfilesTests
    {
        [Fact]
        public void ListaDeCompradoresLlevaAlPerfilDeCadaUno()
        {
            // A second buyer gives the list a row to open and a profile that must not show buyer
            // 1's name.
            var otro = Sql("insert into mmt_comprador (nombrecomercial) values ('Compras del Sur') returning idcomprador").ToString();
            Assert.EndsWith("/FormLogin.aspx", new Sitio().Get("FormCompradorLista.aspx").Url);
            // An administrator sees the whole list, including buyer 1.
            var s = new Sitio().Login(NuevoUsuario("Clave1", administrador: true), "Clave1").Get("FormCompradorLista.aspx");
            Assert.Contains("Importadora del Norte", s.Html);
            // The grid's Edit command, with the buyer's key as argument, opens that buyer's detail
            // page.
            s.Post(s.Target("gridComprador"), "Edit:" + otro);
            Assert.EndsWith("/DetalleComprador.aspx?Id=" + otro, s.Url);
            Assert.Contains("Comprador: Compras del Sur", s.Html);
            Assert.DoesNotContain("Importadora del Norte", s.Html);
            // A user tied to that buyer's profile, without administrator rights, is sent straight
            // from the list to that buyer's page.
            s = new Sitio().Login(NuevoUsuario("Clave1", idPerfil: int.Parse(otro)), "Clave1").Get("FormCompradorLista.aspx");
            Assert.EndsWith("/DetalleComprador.aspx?Id=" + otro, s.Url);
        }

        [Fact]
        public void PerfilDelCompradorVistoPorUnSocio()
        {
            var s = new Sitio().Login("socio", "Socio1").Get("DetalleComprador.aspx?Id=1");
            foreach (var texto in new[] { "Comprador: Importadora del Norte", "5th Avenue 100, New York", "Estados Unidos", "www.importadoranorte.com",
                "+1 212 555 0100", "1998", "value=\"Tostador\"", "value=\"4\"", "Carta de crédito", "Mary Smith", "Café verde", "Cardamomo",
                "Nueva York", "Distribuidora Atlántico", "Transferencia", "30 días", "Specialty Coffee Expo", "value=\"D\" checked" })
                Assert.Contains(texto, s.Html);
            // Certifications show as disabled checkboxes; this one is ticked and the next one is
            // not.
            Assert.Contains("Comercio Justo</td><td><input type=\"checkbox\" disabled checked", s.Html);
            Assert.Contains("Orgánico</td><td><input type=\"checkbox\" disabled />", s.Html);
            // In the list item markup the checked attribute comes right before value, so this
            // matches a selected Importador.
            Assert.Matches("checked=\"checked\" value=\"1\" /><label[^>]*>Importador<", s.Html);
            // Here a digit, the end of the id attribute, must come right before value, so for
            // value 3 a match means no checked="checked" in between and Minorista is not selected.
            Assert.Matches("\\d\" value=\"3\" /><label[^>]*>Minorista<", s.Html);
        }

        [Fact]
        public void PerfilDelSocioVistoPorUnComprador()
        {
            var s = new Sitio().Login("comprador", "Comprador1").Get("DetalleSocio.aspx?Id=2");
            foreach (var texto in new[] { "Socio: Café de Altura", "Antigua Guatemala", "cafe.altura", "www.cafealtura.com.gt", "+502 7832 0000", "35", "2005",
                "Tiendas de especialidad", "Tostadores de café", "Importadora del Norte", "Luis Pérez", "2025", "12.50" })
                Assert.Contains(texto, s.Html);
            Assert.Contains("Rainforest Alliance</td><td><input type=\"checkbox\" disabled checked", s.Html);
            Assert.Contains("Orgánico</td><td><input type=\"checkbox\" disabled />", s.Html);
            Assert.Matches("checked=\"checked\" value=\"5\" /><label[^>]*>Alemania<", s.Html);
            Assert.Matches("\\d\" value=\"2\" /><label[^>]*>El Salvador<", s.Html);
            Assert.Matches("checked=\"checked\" value=\"1\" /><label[^>]*>Importador<", s.Html);
            // The catalogue link opens the file through a script call with its path under
            // Documentos.
            Assert.Contains("href=\"javascript:MostrarArchivo('Documentos/catalogo.txt');\">Catálogo</a>", s.Html);
            // The site serves the linked file, and it holds the partner's name.
            Assert.Contains("Café de Altura", s.Get("Documentos/catalogo.txt").Html);
        }
    }
}
