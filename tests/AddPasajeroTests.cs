/*
 * Drives the AddPasajero.aspx page through Navegador, starting from Navegador.Admin(), and checks
 * both the rendered DataList1 and the database rows read back through Navegador.Sql. Each test
 * starts with Alta, which fills the form and saves it. It then chains Get, Click, EnFila and
 * Evento calls on the returned Navegador, so each step acts on the page the previous step left.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class AddPasajeroTests
    {
        /// <summary>
        /// Only the name and the town vary: every passenger gets the birth date 1990-05-17, the NIF
        /// 87654321X and the same email. Field names are Navegador.Contenido plus the control id.
        /// </summary>
        private static Navegador Alta(string nombre, string localidad)
        {
            return Navegador.Admin().Get(Navegador.Web + "AddPasajero.aspx").Click("btnGuardar", new Dictionary<string, string>
            {
                { Navegador.Contenido + "RadDatePicker1", "1990-05-17" }, { Navegador.Contenido + "txtNombre", nombre },
                { Navegador.Contenido + "txtNIF", "87654321X" }, { Navegador.Contenido + "txtLocalidad", localidad },
                { Navegador.Contenido + "txtEmail", "viajero@bus.local" },
            });
        }

        [Fact]
        public void AddEditSaveAndDeleteAPassenger()
        {
            Navegador n = Alta("Luis Viajero", "Cuenca");
            // A list row shows name, NIF and town joined by " · ".
            Assert.Contains("Luis Viajero · 87654321X · Cuenca", n.Lista("DataList1"));

            n.Click(n.EnFila("Luis Viajero", "btnEditar"));
            Assert.Equal("Luis Viajero", n.Valor("txtNombre"));
            Assert.Equal(new DateTime(1990, 5, 17), DateTime.Parse(n.Valor("RadDatePicker1")));
            // Only town and date are posted, yet the row still shows the name and NIF loaded for
            // editing, so the edit changes the existing passenger.
            n.Click("btnGuardar", new Dictionary<string, string> { { n.Nombre("txtLocalidad"), "Huete" }, { n.Nombre("RadDatePicker1"), "1991-02-03" } });
            Assert.Contains("Luis Viajero · 87654321X · Huete", n.Lista("DataList1"));
            // The new date must reach the Pasajero row itself, not only the page.
            Assert.Equal(new DateTime(1991, 2, 3), Navegador.Sql("SELECT FechaNacimiento FROM Pasajero WHERE Nombre = 'Luis Viajero'"));

            // After the change is saved, the next passenger typed into the form is a new one.
            n.Click("btnGuardar", new Dictionary<string, string> { { n.Nombre("txtNombre"), "Eva Siguiente" }, { n.Nombre("txtLocalidad"), "Uclés" } });
            Assert.Contains("Luis Viajero · 87654321X · Huete", n.Lista("DataList1"));
            // The NIF 87654321X is still in the form after the save, so the second passenger gets
            // it too.
            Assert.Contains("Eva Siguiente · 87654321X · Uclés", n.Lista("DataList1"));

            n.Click(n.EnFila("Luis Viajero", "btnEliminar"));
            Assert.DoesNotContain("Luis Viajero", n.Lista("DataList1"));
        }

        [Fact]
        public void SearchAndClear()
        {
            Alta("Marta Busca", "Jaén");
            // The search for "Jaén" matches Marta by her town, and Pablo (Lugo) must drop out of
            // the list.
            Navegador n = Alta("Pablo Nada", "Lugo").Click("btnBuscar", new Dictionary<string, string> { { Navegador.Contenido + "txtBuscar", "Jaén" } });
            Assert.Contains("Marta Busca", n.Lista("DataList1"));
            Assert.DoesNotContain("Pablo Nada", n.Lista("DataList1"));
            n.Click(n.EnFila("Marta Busca", "btnEditar")).Click("btnLimpiar");
            Assert.Equal("", n.Valor("txtNombre"));
            Assert.Equal("", n.Valor("RadDatePicker1"));

            // With no birth date, the save must fail visibly and insert no row. The count compares
            // as 0L because it comes back as a long.
            n.Click("btnGuardar", new Dictionary<string, string> { { n.Nombre("txtNombre"), "Sin Fecha" } });
            Assert.Contains("ERROR AL GUARDAR EL PASAJERO", n.Html);
            Assert.Equal(0L, Navegador.Sql("SELECT count(*) FROM Pasajero WHERE Nombre = 'Sin Fecha'"));
        }

        [Fact]
        public void AddsAPassengerToTheChosenCoachRoute()
        {
            // The route name has two spaces, and the assert below looks for exactly that text.
            Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Madrid - Cuenca')");
            Navegador.Sql("INSERT INTO Autocar (Matricula, IdMarca, Modelo) VALUES ('1234CUE', 2, 'Lion')");
            Navegador.Sql("INSERT INTO AutocarRuta (Fecha, IdAutocar, IdRuta, IdUsuario) VALUES ('2026-12-19 08:00:00', (SELECT max(IdAutocar) FROM Autocar), (SELECT max(IdRuta) FROM Ruta), 1)");
            // This is a second trip for the same coach and route, with its id read in the same
            // batch by last_insert_rowid(). The earlier trip only makes the trip choice matter.
            long idAutocarRuta = (long)Navegador.Sql("INSERT INTO AutocarRuta (Fecha, IdAutocar, IdRuta, IdUsuario) VALUES ('2026-12-20 08:00:00', (SELECT max(IdAutocar) FROM Autocar), (SELECT max(IdRuta) FROM Ruta), 1); SELECT last_insert_rowid()");
            Navegador n = Alta("Rosa Ruta", "Tarancón");
            long idPasajero = (long)Navegador.Sql("SELECT IdPasajero FROM Pasajero WHERE Nombre = 'Rosa Ruta'");
            n.Get(Navegador.Web + "AddPasajero.aspx");
            Assert.Contains("Ruta  Madrid - Cuenca", n.Lista("DataList1"));
            // Pressing the add button before a trip is chosen must show the prompt and link
            // nothing.
            n.Click("btnLimpiar").Click(n.EnFila("Rosa Ruta", "btnAniadirRuta"));
            Assert.Contains("SELECCIONE UNA RUTA PARA EL PASAJERO", n.Html);
            Assert.Equal(0L, Navegador.Sql("SELECT count(*) FROM PasajeroAutocarRuta WHERE IdPasajero = @p0", idPasajero));

            string combo = n.EnFila("Rosa Ruta", "cbAutocarRuta1");
            // Posts the row's combo change with the second trip selected, before the add is
            // pressed again.
            n.Evento(combo, "", new Dictionary<string, string> { { combo, idAutocarRuta.ToString() } });
            n.Click(n.EnFila("Rosa Ruta", "btnAniadirRuta"));
            // Exactly one link, to the chosen trip, is expected.
            Assert.Equal(1L, Navegador.Sql("SELECT count(*) FROM PasajeroAutocarRuta WHERE IdPasajero = @p0 AND IdAutocarRuta = @p1", idPasajero, idAutocarRuta));
        }
    }
}
