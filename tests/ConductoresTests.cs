/*
 * Drives the drivers page. Alta saves a user with a fixed NIF and password and an email built from
 * the name without spaces, so each test needs a distinct name to get a distinct email. Rows in the
 * DataList are found by the driver's name and clicked through their plain submit buttons. The list
 * text is checked after each save, edit, search and clear.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class ConductoresTests
    {
        private static Navegador Alta(string nombre, string localidad)
        {
            return Navegador.Admin().Get(Navegador.Web + "Conductores.aspx").Click("btnGuardar", new Dictionary<string, string>
            {
                { Navegador.Contenido + "txtNombre", nombre }, { Navegador.Contenido + "txtNIF", "12345678Z" },
                { Navegador.Contenido + "txtLocalidad", localidad }, { Navegador.Contenido + "txtEmail", nombre.Replace(" ", "") + "@bus.local" },
                { Navegador.Contenido + "txtPassword", "clave" },
            });
        }

        [Fact]
        public void AddEditSaveAndDeleteADriver()
        {
            Navegador n = Alta("Pedro Conduce", "Getafe");
            Assert.Contains("Pedro Conduce · 12345678Z · Getafe", n.Lista("DataList1"));

            // Click posts the row's edit button under the full name EnFila finds after the last
            // place the name appears.
            n.Click(n.EnFila("Pedro Conduce", "btnEditar"));
            Assert.Equal("Pedro Conduce", n.Valor("txtNombre"));
            // The edit form is filled with the stored password as it was saved.
            Assert.Equal("clave", n.Valor("txtPassword"));
            // For a user saved without the admin flag the checkbox is unchecked, so Campos leaves
            // it out entirely, as a browser would.
            Assert.False(n.Campos().ContainsKey(n.Nombre("checkAdmin")));
            // Only the locality changes; the other loaded fields are posted as they are.
            n.Click("btnGuardar", new Dictionary<string, string> { { n.Nombre("txtLocalidad"), "Leganés" } });
            Assert.Contains("Pedro Conduce · 12345678Z · Leganés", n.Lista("DataList1"));
            Assert.DoesNotContain("Getafe", n.Lista("DataList1"));

            n.Click(n.EnFila("Pedro Conduce", "btnEliminar"));
            Assert.DoesNotContain("Pedro Conduce", n.Lista("DataList1"));
        }

        [Fact]
        public void EditLoadsTheAdminFlag()
        {
            Navegador n = Navegador.Admin().Get(Navegador.Web + "Conductores.aspx");
            // The administrator row already present is loaded so that a set flag can be seen
            // coming back checked.
            n.Click(n.EnFila("Administrador", "btnEditar"));
            // Campos reports a checked box that has no value attribute as on.
            Assert.Equal("on", n.Valor("checkAdmin"));
        }

        [Fact]
        public void SearchShowsOnlyMatchingDrivers()
        {
            Alta("Ana Buscable", "Soria");
            // The search matches on the locality, so only the driver from the searched place stays
            // in the list.
            Navegador n = Alta("Otro Nombre", "Lugo").Click("btnBuscar", new Dictionary<string, string> { { Navegador.Contenido + "txtBuscar", "Soria" } });
            Assert.Contains("Ana Buscable", n.Lista("DataList1"));
            Assert.DoesNotContain("Otro Nombre", n.Lista("DataList1"));
        }

        [Fact]
        public void ClearEmptiesTheFormAndLeavesEditMode()
        {
            Navegador n = Alta("Eva Limpia", "Teruel");
            // Clearing after loading a driver must also leave edit mode.
            n.Click(n.EnFila("Eva Limpia", "btnEditar")).Click("btnLimpiar");
            Assert.Equal("", n.Valor("txtNombre"));
            // This save must insert a new driver, not rename the one loaded before the clear.
            n.Click("btnGuardar", new Dictionary<string, string> { { n.Nombre("txtNombre"), "Eva Nueva" } });
            Assert.Contains("Eva Limpia", n.Lista("DataList1"));
            Assert.Contains("Eva Nueva", n.Lista("DataList1"));
        }
    }
}
