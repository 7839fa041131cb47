/*
 * Lookup catalogs, one class per table, each read into lists through DBInit.Obtener, which fills
 * the property whose name matches each selected column, case ignored. MmtActividadComercial and
 * MmtCategoriaProducto can also be inserted, renamed and deleted. Deleting them only stamps
 * usuarioborra, and their Obtener skips stamped rows, so a deleted entry leaves the lists but
 * stays in the table. PerfilProducto and MmtPais are read-only and apply no such filter. Arguments
 * bind by position: the first one after the SQL is @p0.
 */
using System;
using System.Collections.Generic;

namespace Connecting.Core
{
    public class MmtActividadComercial
    {
        public int IdActividadComercial { get; set; }
        public string ActividadComercial { get; set; }
        public string UsuarioIngresa { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime FechaModifica { get; set; }

        /// <summary>
        /// Actividades comerciales no borradas
        /// </summary>
        public static List<MmtActividadComercial> Obtener()
        {
            // Only the id and the name are selected, so the returned items keep default audit
            // values (null users, DateTime.MinValue) until the caller sets them.
            return DBInit.Obtener<MmtActividadComercial>("select idactividadcomercial, actividadcomercial from mmt_actividadcomercial where usuarioborra is null order by actividadcomercial");
        }

        public void Insertar()
        {
            // The id column is neither written nor read back, so IdActividadComercial keeps what
            // the object held; a null UsuarioIngresa is stored as NULL.
            DBInit.Ejecutar("insert into mmt_actividadcomercial (actividadcomercial, usuarioingresa) values (@p0, @p1)", ActividadComercial, UsuarioIngresa);
        }

        public void Actualizar()
        {
            // The id is @p0 although the where clause uses it last; FechaModifica comes from the
            // property, not the database clock, so the caller must set it.
            DBInit.Ejecutar("update mmt_actividadcomercial set actividadcomercial = @p1, usuariomodifica = @p2, fechamodifica = @p3 where idactividadcomercial = @p0", IdActividadComercial, ActividadComercial, UsuarioModifica, FechaModifica);
        }

        public void Borrar(string idUsuario)
        {
            // The row stays in the table; only Obtener hides it from now on.
            DBInit.Ejecutar("update mmt_actividadcomercial set usuarioborra = @p1 where idactividadcomercial = @p0", IdActividadComercial, idUsuario);
        }
    }

    public class PerfilProducto
    {
        public int IdPerfilProducto { get; set; }
        public string NombrePerfilProducto { get; set; }

        public static List<PerfilProducto> Obtener()
        {
            return DBInit.Obtener<PerfilProducto>("select idperfilproducto, nombreperfilproducto from perfilproducto order by nombreperfilproducto");
        }
    }

    public class MmtCategoriaProducto
    {
        public int IdCategoriaProducto { get; set; }
        public string NombreCategoriaProducto { get; set; }
        public int IdPerfilProducto { get; set; }
        public string UsuarioIngresa { get; set; }
        public string UsuarioModifica { get; set; }
        public DateTime FechaModifica { get; set; }

        /// <summary>
        /// Categorías no borradas de un perfil de producto
        /// </summary>
        public static List<MmtCategoriaProducto> Obtener(int idPerfil)
        {
            // E.g. Obtener(3) returns only undeleted categories whose idperfilproducto is 3,
            // sorted by name.
            return DBInit.Obtener<MmtCategoriaProducto>("select idcategoriaproducto, nombrecategoriaproducto, idperfilproducto from mmt_categoriaproducto where idperfilproducto = @p0 and usuarioborra is null order by nombrecategoriaproducto", idPerfil);
        }

        public void Insertar()
        {
            DBInit.Ejecutar("insert into mmt_categoriaproducto (nombrecategoriaproducto, idperfilproducto, usuarioingresa) values (@p0, @p1, @p2)", NombreCategoriaProducto, IdPerfilProducto, UsuarioIngresa);
        }

        public void Actualizar()
        {
            DBInit.Ejecutar("update mmt_categoriaproducto set nombrecategoriaproducto = @p1, usuariomodifica = @p2, fechamodifica = @p3 where idcategoriaproducto = @p0", IdCategoriaProducto, NombreCategoriaProducto, UsuarioModifica, FechaModifica);
        }

        public void Borrar(string idUsuario)
        {
            DBInit.Ejecutar("update mmt_categoriaproducto set usuarioborra = @p1 where idcategoriaproducto = @p0", IdCategoriaProducto, idUsuario);
        }
    }

    public class MmtPais
    {
        public int IdPais { get; set; }
        public string NombrePais { get; set; }

        public static List<MmtPais> Obtener()
        {
            return DBInit.Obtener<MmtPais>("select idpais, nombrepais from mmt_pais order by nombrepais");
        }
    }
}
