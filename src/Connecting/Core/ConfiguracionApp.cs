using System.Configuration;
using System.Web;

namespace Connecting.Core
{
    /// <summary>
    /// Configuración de la sesión: el usuario y la ubicación de los documentos adjuntos
    /// </summary>
    public class ConfiguracionApp
    {
        public ConfiguracionApp(SegUsuario usuario)
        {
            Usuario = usuario;
            PathDocumentosAdjuntos = ConfigurationManager.AppSettings["PathDocumentosAdjuntos"];
        }

        public SegUsuario Usuario { get; set; }
        public string PathDocumentosAdjuntos { get; set; }
    }

    public static class MmtGlobal
    {
        public static string ObtenerParametroDesdeUrl(string queryString, string nombre)
        {
            return HttpUtility.ParseQueryString(queryString ?? string.Empty)[nombre] ?? string.Empty;
        }
    }
}
