using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;

namespace Connecting.Tests
{
    /// <summary>
    /// A browser's session on the site started by run.sh, and the database behind it
    /// </summary>
    public class Sitio
    {
        public static readonly Uri Base = new Uri("http://127.0.0.1:8080/");
        public readonly CookieContainer Cookies = new CookieContainer();
        private readonly HttpClient cliente;
        public string Url, Html;

        public Sitio()
        {
            cliente = new HttpClient(new HttpClientHandler { CookieContainer = Cookies });
        }

        private Sitio Leer(HttpResponseMessage respuesta)
        {
            respuesta.EnsureSuccessStatusCode();
            Url = respuesta.RequestMessage.RequestUri.ToString();
            Html = WebUtility.HtmlDecode(respuesta.Content.ReadAsStringAsync().Result);
            return this;
        }

        public Sitio Get(string ruta)
        {
            return Leer(cliente.GetAsync(new Uri(Base, ruta)).Result);
        }

        /// <summary>
        /// Posts the page's form back with its hidden fields, the postback target and argument, and
        /// the given controls (by the end of their names) with their values
        /// </summary>
        public Sitio Post(string target, string argumento, params string[] campos)
        {
            var datos = Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            datos["__EVENTTARGET"] = target;
            datos["__EVENTARGUMENT"] = argumento;
            for (int i = 0; i < campos.Length; i += 2)
                datos[Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(campos[i]) + ")\"").Groups[1].Value] = campos[i + 1];
            var accion = new Uri(new Uri(Url), Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return Leer(cliente.PostAsync(accion, new FormUrlEncodedContent(datos)).Result);
        }

        /// <summary>
        /// The postback target of a grid or callback, by the end of its name
        /// </summary>
        public string Target(string id)
        {
            return Regex.Match(Html, "__doPostBack\\('([^']*" + id + ")'").Groups[1].Value;
        }

        public Sitio Login(string usuario, string clave)
        {
            return Get("FormLogin.aspx").Post("", "", "txtNombreUsuario", usuario, "txtClave", clave, "btnAceptar", "Aceptar");
        }

        public static object Sql(string sql, params object[] valores)
        {
            using (var cn = new NpgsqlConnection("Host=127.0.0.1;Database=connecting;Username=connecting;Password=connecting"))
            using (var cmd = new NpgsqlCommand(sql, cn))
            {
                cn.Open();
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// A new external user with this password
        /// </summary>
        public static string NuevoUsuario(string clave, string temporal = "N", bool administrador = false, int idPerfil = 2)
        {
            var id = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
            Sql("insert into seg_usuario (idusuario, tipousuario, clave, esclavetemporal, esadministrador, idperfil) values (@p0, 2, encode(sha256(@p1::bytea), 'hex'), @p2, @p3, @p4)",
                id, clave, temporal, administrador, idPerfil);
            return id;
        }
    }
}
