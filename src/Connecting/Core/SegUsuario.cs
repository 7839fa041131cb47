/*
 * User accounts in seg_usuario, looked up by IdUsuario, which must be set (for example through the
 * string constructor) before any call. Directory users are created by InsertarAd with tipousuario
 * 1 and refreshed by ActualizarAd. External users carry a password, a temporary flag and an expiry
 * date, all three reset by CambiarContraseñaExterno. FillAd and FillExterno run the same query.
 */
using System;

namespace Connecting.Core
{
    public enum TipoPerfil
    {
        COMPRADOR = 1,
    }

    /// <summary>
    /// Usuario del sistema: del directorio activo (TipoUsuario 1) o externo (TipoUsuario 2)
    /// </summary>
    public class SegUsuario
    {
        /// <summary>
        /// TipoPerfilSeleccionado and NombrePerfil are not among the selected columns, so a fill
        /// leaves them as the caller set them.
        /// </summary>
        private const string Columnas = "select idusuario, tipousuario, clave, esclavetemporal, fechavencimiento, idioma, correoelectronico, nombreusuario, fechamodifica, esadministrador, idperfil from seg_usuario where idusuario = @p0";

        public SegUsuario() { }

        public SegUsuario(string idUsuario)
        {
            IdUsuario = idUsuario;
        }

        public string IdUsuario { get; set; }
        public int TipoUsuario { get; set; }
        public string Clave { get; set; }
        public string EsClaveTemporal { get; set; }
        public DateTime FechaVencimiento { get; set; }
        public int Idioma { get; set; }
        public string CorreoElectronico { get; set; }
        public string NombreUsuario { get; set; }
        public DateTime FechaModifica { get; set; }
        public bool EsAdministrador { get; set; }
        public int IdPerfil { get; set; }
        public TipoPerfil TipoPerfilSeleccionado { get; set; }
        public string NombrePerfil { get; set; }

        /// <summary>
        /// Un usuario registrado como externo es tipo 2; cualquier otro es del directorio activo
        /// </summary>
        public void ObtenerTipoUsuario()
        {
            // Llenar returns true only when a type-2 row exists, having set TipoUsuario to 2.
            // Otherwise the type becomes 1, including when the user is not in the table at all.
            if (!DBInit.Llenar(this, "select tipousuario from seg_usuario where idusuario = @p0 and tipousuario = 2", IdUsuario))
                TipoUsuario = 1;
        }

        public void FillAd()
        {
            DBInit.Llenar(this, Columnas, IdUsuario);
        }

        public void FillExterno()
        {
            DBInit.Llenar(this, Columnas, IdUsuario);
        }

        public bool ClaveValida(string claveEncriptada)
        {
            // This is ordinal, case-sensitive equality with the stored value; the argument must
            // already be encrypted the same way and must not be null.
            return claveEncriptada.Equals(Clave);
        }

        public bool ClaveVigente()
        {
            // The expiry is compared with the local clock; an unfilled FechaVencimiento
            // (DateTime.MinValue) counts as expired.
            return FechaVencimiento > DateTime.Now;
        }

        public bool ExisteAd()
        {
            return DBInit.Llenar(new SegUsuario(), "select idusuario from seg_usuario where idusuario = @p0", IdUsuario);
        }

        public void ActualizarAd()
        {
            DBInit.Ejecutar("update seg_usuario set nombreusuario = @p1, correoelectronico = @p2, fechamodifica = @p3 where idusuario = @p0", IdUsuario, NombreUsuario, CorreoElectronico, FechaModifica);
        }

        public void InsertarAd()
        {
            DBInit.Ejecutar("insert into seg_usuario (idusuario, tipousuario, nombreusuario, correoelectronico, fechamodifica) values (@p0, 1, @p1, @p2, @p3)", IdUsuario, NombreUsuario, CorreoElectronico, FechaModifica);
        }

        public void ActualizarUltimoAcceso()
        {
            DBInit.Ejecutar("update seg_usuario set ultimoacceso = now() where idusuario = @p0", IdUsuario);
        }

        public void CambiarContraseñaExterno()
        {
            // The database clock sets the expiry 90 days ahead; this object's FechaVencimiento and
            // EsClaveTemporal are not refreshed.
            DBInit.Ejecutar("update seg_usuario set clave = @p1, esclavetemporal = 'N', fechavencimiento = now() + interval '90 days' where idusuario = @p0", IdUsuario, Clave);
        }
    }
}
