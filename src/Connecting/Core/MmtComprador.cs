/*
 * Reads a buyer's profile. MmtComprador holds the main row with its country name joined in, and
 * each other class lists one child table for a given buyer id, all through DBInit.Obtener.
 * MmtContacto is keyed by a profile id and builds each file location in SQL from a path the caller
 * passes. None of these classes writes to the database.
 */
using System.Collections.Generic;

namespace Connecting.Core
{
    public class MmtComprador
    {
        /// <summary>
        /// The select has no where clause, so callers append one; the left join keeps buyers with
        /// no matching country, whose NombrePais then stays null.
        /// </summary>
        private const string Consulta = "select c.idcomprador, c.nombrecomercial, c.direccion, p.nombrepais, c.paginaweb, c.numerotelefono, c.otraactividadcomercial, c.numerocentrosdistribucion, c.formaimportacion, c.otraformapago, c.aniofundacion from mmt_comprador c left join mmt_pais p on p.idpais = c.idpais";

        public int IdComprador { get; set; }
        public string NombreComercial { get; set; }
        public string Direccion { get; set; }
        public string NombrePais { get; set; }
        public string PaginaWeb { get; set; }
        public string NumeroTelefono { get; set; }
        public string OtraActividadComercial { get; set; }
        public int NumeroCentrosDistribucion { get; set; }
        public string FormaImportacion { get; set; }
        public string OtraFormaPago { get; set; }
        public int AnioFundacion { get; set; }

        /// <summary>
        /// Un comprador, o todos con idComprador 0
        /// </summary>
        public static List<MmtComprador> Obtener(int idComprador)
        {
            // @p0 = 0 makes the filter pass for every row: Obtener(0) lists all buyers by name,
            // while Obtener(5) lists only buyer 5. One argument serves both uses of @p0.
            return DBInit.Obtener<MmtComprador>(Consulta + " where @p0 = 0 or c.idcomprador = @p0 order by c.nombrecomercial", idComprador);
        }

        public void Fill()
        {
            // IdComprador must be set first. If no buyer matches, the object keeps its values, and
            // NULL columns leave their properties as they were.
            DBInit.Llenar(this, Consulta + " where c.idcomprador = @p0", IdComprador);
        }
    }

    public class MmtCompradorCertificacion
    {
        public int IdCertificacion { get; set; }
        public string NombreCertificacion { get; set; }
        public bool Cumple { get; set; }

        public static List<MmtCompradorCertificacion> Obtener(int idComprador)
        {
            // The inner join lists only certifications linked to this buyer that also exist in
            // mmt_certificacion.
            return DBInit.Obtener<MmtCompradorCertificacion>("select c.idcertificacion, c.nombrecertificacion from mmt_compradorcertificacion cc join mmt_certificacion c on c.idcertificacion = cc.idcertificacion where cc.idcomprador = @p0", idComprador);
        }
    }

    public class MmtCompradorImportacion
    {
        public string NombreProducto { get; set; }
        public string Volumen { get; set; }

        /// <summary>
        /// Importaciones desde Centroamérica (tipo "C") o desde Guatemala (tipo "G")
        /// </summary>
        public static List<MmtCompradorImportacion> Obtener(int idComprador, string tipo)
        {
            // tipo is matched as given against the stored column; a value with no rows gives an
            // empty list.
            return DBInit.Obtener<MmtCompradorImportacion>("select nombreproducto, volumen from mmt_compradorimportacion where idcomprador = @p0 and tipo = @p1", idComprador, tipo);
        }
    }

    public class MmtCompradorActividad
    {
        public int IdActividadComercial { get; set; }

        public static List<MmtCompradorActividad> Obtener(int idComprador)
        {
            return DBInit.Obtener<MmtCompradorActividad>("select idactividadcomercial from mmt_compradoractividad where idcomprador = @p0", idComprador);
        }
    }

    public class MmtCompradorDistribucion
    {
        public string Ubicacion { get; set; }

        public static List<MmtCompradorDistribucion> Obtener(int idComprador)
        {
            return DBInit.Obtener<MmtCompradorDistribucion>("select ubicacion from mmt_compradordistribucion where idcomprador = @p0", idComprador);
        }
    }

    public class MmtCompradorDistribuidor
    {
        public string NombreDistribuidor { get; set; }

        public static List<MmtCompradorDistribuidor> Obtener(int idComprador)
        {
            return DBInit.Obtener<MmtCompradorDistribuidor>("select nombredistribuidor from mmt_compradordistribuidor where idcomprador = @p0", idComprador);
        }
    }

    public class MmtCompradroFormaPago
    {
        public string FormaPago { get; set; }

        public static List<MmtCompradroFormaPago> Obtener(int idComprador)
        {
            return DBInit.Obtener<MmtCompradroFormaPago>("select formapago from mmt_compradorformapago where idcomprador = @p0", idComprador);
        }
    }

    public class MmtCompradorPlazoCredito
    {
        public string PlazoCredito { get; set; }

        public static List<MmtCompradorPlazoCredito> Obtener(int idComprador)
        {
            return DBInit.Obtener<MmtCompradorPlazoCredito>("select plazocredito from mmt_compradorplazocredito where idcomprador = @p0", idComprador);
        }
    }

    public class MmtCompradorFeria
    {
        public string NombreFeria { get; set; }

        public static List<MmtCompradorFeria> Obtener(int idComprador)
        {
            return DBInit.Obtener<MmtCompradorFeria>("select nombreferia from mmt_compradorferia where idcomprador = @p0", idComprador);
        }
    }

    /// <summary>
    /// Contacto de un comprador o de un socio (comparten el mismo id de perfil)
    /// </summary>
    public class MmtContacto
    {
        public string NombreContacto { get; set; }
        public string Puesto { get; set; }
        public string CorreoElectronico { get; set; }
        public string NumeroTelefono { get; set; }
        public string Ubicacion { get; set; }

        public static List<MmtContacto> Obtener(int idPerfil, string pathDocumentosAdjuntos)
        {
            // || is SQL string concatenation: a path "/adjuntos/" and archivo "a.pdf" give
            // "/adjuntos/a.pdf", so the path needs its own trailing separator. If either side is
            // NULL, standard SQL yields NULL and Ubicacion stays null.
            return DBInit.Obtener<MmtContacto>("select nombrecontacto, puesto, correoelectronico, numerotelefono, @p1 || archivo as ubicacion from mmt_contacto where idperfil = @p0", idPerfil, pathDocumentosAdjuntos);
        }
    }
}
