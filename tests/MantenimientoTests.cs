/*
 * Exercises the maintenance grids: adding, editing and deleting commercial activities, and product
 * categories that appear only inside a chosen product profile. Rows are found afterwards through
 * usuarioingresa, which holds the new user's id. The audit columns usuariomodifica and
 * usuarioborra are then read to check who changed or deleted a row, and a deleted row can still be
 * read from its table.
 */
using Xunit;
using static Connecting.Tests.Sitio;

namespace Connecting.Tests
{
    public class MantenimientoTests
    {
        [Fact]
        public void ActividadesComercialesSeIngresanModificanYBorran()
        {
            // Without a session the page redirects to the login page.
            Assert.EndsWith("/FormLogin.aspx", new Sitio().Get("FormActividadComercial.aspx").Url);
            var id = NuevoUsuario("Clave1");
            var s = new Sitio().Login(id, "Clave1").Get("FormActividadComercial.aspx");
            var grid = s.Target("grid");
            // The New post opens an empty row, and the Update post fills the grid's edit box whose
            // name ends in "$ActividadComercial".
            s.Post(grid, "New").Post(grid, "Update", "$ActividadComercial", "Exportador " + id);
            Assert.Contains("Exportador " + id, s.Html);
            var clave = Sql("select idactividadcomercial from mmt_actividadcomercial where usuarioingresa = @p0", id).ToString();
            // Editing sends the row's key field back along with the new text.
            s.Post(grid, "Edit:" + clave).Post(grid, "Update", "$IdActividadComercial", clave, "$ActividadComercial", "Mayorista " + id);
            Assert.Contains("Mayorista " + id, s.Html);
            Assert.Equal(id, Sql("select usuariomodifica from mmt_actividadcomercial where idactividadcomercial = @p0 and fechamodifica is not null", int.Parse(clave)));
            s.Post(grid, "Delete:" + clave);
            Assert.DoesNotContain("Mayorista " + id, s.Html);
            Assert.Equal(id, Sql("select usuarioborra from mmt_actividadcomercial where idactividadcomercial = @p0", int.Parse(clave)));
            // Update on a new row with no values shows the error span instead of saving.
            s.Post(grid, "New").Post(grid, "Update");
            Assert.Contains("class=\"error\">", s.Html);
        }

        [Fact]
        public void CategoriasDentroDeUnPerfil()
        {
            var id = NuevoUsuario("Clave1");
            var s = new Sitio().Login(id, "Clave1").Get("FormCategoriaProducto.aspx");
            Assert.DoesNotContain("Nuevo", s.Html);
            // Post copies only hidden inputs, so the profile select's value is passed in this and
            // every later post, or the page would lose the chosen profile.
            s.Post(s.Target("cmbPerfilProducto"), "", "cmbPerfilProducto", "1");
            Assert.Contains("Nuevo", s.Html);
            Assert.Contains("Cacao", s.Html);
            Assert.DoesNotContain("Tejidos", s.Html);
            var grid = s.Target("grid");
            s.Post(grid, "New", "cmbPerfilProducto", "1").Post(grid, "Update", "cmbPerfilProducto", "1", "$NombreCategoriaProducto", "Miel " + id);
            Assert.Contains("Miel " + id, s.Html);
            var clave = Sql("select idcategoriaproducto from mmt_categoriaproducto where usuarioingresa = @p0 and idperfilproducto = 1", id).ToString();
            s.Post(grid, "Edit:" + clave, "cmbPerfilProducto", "1").Post(grid, "Update", "cmbPerfilProducto", "1", "$NombreCategoriaProducto", "Panela " + id);
            Assert.Contains("Panela " + id, s.Html);
            s.Post(grid, "Delete:" + clave, "cmbPerfilProducto", "1");
            Assert.DoesNotContain("Panela " + id, s.Html);
            Assert.Contains("Cacao", s.Html);
            Assert.Equal(id, Sql("select usuarioborra from mmt_categoriaproducto where idcategoriaproducto = @p0", int.Parse(clave)));
            // Profile 2's live categories are still exactly Tejidos, so the changes in profile 1
            // touched no other profile.
            Assert.Equal("Tejidos", Sql("select string_agg(nombrecategoriaproducto, ',') from mmt_categoriaproducto where idperfilproducto = 2 and usuarioborra is null"));
        }
    }
}
