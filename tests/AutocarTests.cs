/*
 * Exercises the coach page. Alta logs in, opens the page and saves a coach with fixed policy and
 * insurer fields. It looks up the make's key by name so that the combo receives a valid IdMarca.
 * The tests then read the grid, load a row for editing through its image button, save changes and
 * delete it. Where the grid alone would not show a change, they check the Autocar table.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class AutocarTests
    {
        private static Navegador Alta(string matricula, string marca, string modelo)
        {
            return Navegador.Admin().Get(Navegador.Web + "Autocar.aspx").Click("btnGuardar", new Dictionary<string, string>
            {
                { Navegador.Contenido + "txtMatricula", matricula }, { Navegador.Contenido + "txtModelo", modelo },
                { Navegador.Contenido + "cbMarca", Navegador.Sql("SELECT IdMarca FROM Marca WHERE Nombre = @p0", marca).ToString() },
                { Navegador.Contenido + "txtNumPolizaSeguro", "POL-1" }, { Navegador.Contenido + "txtAseguradora", "Mapfre" },
            });
        }

        [Fact]
        public void AddEditSaveAndDeleteACoach()
        {
            Navegador n = Alta("1111AAA", "Scania", "Touring");
            // Newlines, tabs and spaces are stripped from the grid markup so that the five cells
            // can be matched as one run whatever the page's indentation.
            Assert.Contains("<td>1111AAA</td><td>Scania</td><td>Touring</td><td>POL-1</td><td>Mapfre</td>", n.Lista("RadGrid1").Replace("\n", "").Replace("\t", "").Replace(" ", ""));

            // ImageButton1 in the row showing the plate is the edit button; clicking it fills the
            // form with that coach.
            n.ClickImagen(n.EnFila("1111AAA", "ImageButton1"));
            Assert.Equal("1111AAA", n.Valor("txtMatricula"));
            Assert.Equal("Touring", n.Valor("txtModelo"));
            Assert.Equal("POL-1", n.Valor("txtNumPolizaSeguro"));
            Assert.Equal("Mapfre", n.Valor("txtAseguradora"));
            // Make and insurer change together and are checked through a join, since the make is
            // stored only as a key.
            n.Click("btnGuardar", new Dictionary<string, string> { { n.Nombre("txtAseguradora"), "Allianz" }, { n.Nombre("cbMarca"), Navegador.Sql("SELECT IdMarca FROM Marca WHERE Nombre = 'Volvo'").ToString() } });
            Assert.Equal("Volvo Allianz", Navegador.Sql("SELECT m.Nombre || ' ' || a.Aseguradora FROM Autocar a JOIN Marca m ON m.IdMarca = a.IdMarca WHERE Matricula = '1111AAA'"));

            // The delete image button of the same row must remove both the grid line and the
            // database row.
            n.ClickImagen(n.EnFila("1111AAA", "delete"));
            Assert.DoesNotContain("1111AAA", n.Lista("RadGrid1"));
            Assert.Equal(0L, Navegador.Sql("SELECT count(*) FROM Autocar WHERE Matricula = '1111AAA'"));
        }

        [Fact]
        public void SearchFindsCoachesByMake()
        {
            Alta("2222BBB", "Setra", "S 515");
            // Both coaches are added just before; searching by one make must keep its coach and
            // leave out the other.
            Navegador n = Alta("3333CCC", "Irizar", "i8").Click("btnBuscar", new Dictionary<string, string> { { Navegador.Contenido + "txtBuscar", "Setra" } });
            Assert.Contains("2222BBB", n.Lista("RadGrid1"));
            Assert.DoesNotContain("3333CCC", n.Lista("RadGrid1"));
        }
    }
}
