/*
 * Reads a partner's profile. MmtSocio.Fill loads the main row into the object by IdSocio, and each
 * other class lists one child table for a partner id through DBInit.Obtener. Country lists join
 * mmt_pais to return names, while MmtSocioMercadoContactar returns bare country ids. Certification
 * locations are built in SQL from a path the caller passes, whereas attached documents return
 * ubicacion as stored.
 */
using System.Collections.Generic;

namespace Connecting.Core
{
    public class MmtSocio
    {
        public int IdSocio { get; set; }
        public string NombreComercial { get; set; }
        public string Direccion { get; set; }
        public string UsuarioSype { get; set; }
        public string PaginaWeb { get; set; }
        public string NumeroTelefono { get; set; }
        public int NumeroEmpleados { get; set; }
        public int AnioFundacion { get; set; }
        public string OtrosCompradorBusca { get; set; }
        public string DetalleTipoCompradorBusca { get; set; }
        public string ClienteContactoInmediato { get; set; }

        public void Fill()
        {
            // idsocio is not selected, so IdSocio must be set beforehand and stays unchanged; with
            // no matching row the object keeps its values.
            DBInit.Llenar(this, "select nombrecomercial, direccion, usuariosype, paginaweb, numerotelefono, numeroempleados, aniofundacion, otroscompradorbusca, detalletipocompradorbusca, clientecontactoinmediato from mmt_socio where idsocio = @p0", IdSocio);
        }
    }

    public class MmtSocioCertificacion
    {
        public int IdCertificacion { get; set; }
        public string Ubicacion { get; set; }

        public static List<MmtSocioCertificacion> Obtener(int idSocio, string pathDocumentosAdjuntos)
        {
            // This uses the same path || archivo concatenation as MmtContacto: the path needs a
            // trailing separator, and a NULL side leaves Ubicacion null.
            return DBInit.Obtener<MmtSocioCertificacion>("select idcertificacion, @p1 || archivo as ubicacion from mmt_sociocertificacion where idsocio = @p0", idSocio, pathDocumentosAdjuntos);
        }
    }

    public class MmtSocioPaisExporta
    {
        public string NombrePais { get; set; }

        public static List<MmtSocioPaisExporta> Obtener(int idSocio)
        {
            return DBInit.Obtener<MmtSocioPaisExporta>("select p.nombrepais from mmt_sociopaisexporta s join mmt_pais p on p.idpais = s.idpais where s.idsocio = @p0", idSocio);
        }
    }

    public class MmtSocioMercado
    {
        public string NombrePais { get; set; }

        public static List<MmtSocioMercado> Obtener(int idSocio)
        {
            return DBInit.Obtener<MmtSocioMercado>("select p.nombrepais from mmt_sociomercado s join mmt_pais p on p.idpais = s.idpais where s.idsocio = @p0", idSocio);
        }
    }

    public class MmtSocioCrecimiento
    {
        public int Anio { get; set; }
        public decimal Porcentaje { get; set; }

        public static List<MmtSocioCrecimiento> Obtener(int idSocio)
        {
            // Rows are sorted by year ascending, e.g. 2019 then 2020; porcentaje reaches the
            // decimal property through Convert.ChangeType.
            return DBInit.Obtener<MmtSocioCrecimiento>("select anio, porcentaje from mmt_sociocrecimiento where idsocio = @p0 order by anio", idSocio);
        }
    }

    public class MmtSocioMercadoContactar
    {
        public int IdPais { get; set; }

        public static List<MmtSocioMercadoContactar> Obtener(int idSocio)
        {
            return DBInit.Obtener<MmtSocioMercadoContactar>("select idpais from mmt_sociomercadocontactar where idsocio = @p0", idSocio);
        }
    }

    public class MmtSocioPerfilCompr
    {
        public int IdActividadComercial { get; set; }

        public static List<MmtSocioPerfilCompr> Obtener(int idSocio)
        {
            return DBInit.Obtener<MmtSocioPerfilCompr>("select idactividadcomercial from mmt_socioperfilcomprador where idsocio = @p0", idSocio);
        }
    }

    public class MmtSocioDocAdjunto
    {
        public string NombreArchivo { get; set; }
        public string Ubicacion { get; set; }

        public static List<MmtSocioDocAdjunto> Obtener(int idSocio)
        {
            // Unlike certifications, ubicacion is returned as stored, with no path prefixed.
            return DBInit.Obtener<MmtSocioDocAdjunto>("select nombrearchivo, ubicacion from mmt_sociodocadjunto where idsocio = @p0", idSocio);
        }
    }
}
