/*
 * Covers assigning a coach, a route and a driver to a departure time on the coach-route page, then
 * editing, clearing and deleting that assignment. The related rows are inserted straight into the
 * database, and their keys are posted as the combo values. Each grid row is then found by the
 * plate it shows, and every step is checked through the grid text.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class AutocarRutaTests
    {
        [Fact]
        public void AssignEditSaveClearAndDelete()
        {
            // Appending SELECT last_insert_rowid() makes ExecuteScalar return the new key, which
            // SQLite hands back as a long.
            long autocar = (long)Navegador.Sql("INSERT INTO Autocar (Matricula, IdMarca, Modelo) VALUES ('4444DDD', 3, 'Tourismo'); SELECT last_insert_rowid()");
            long ruta = (long)Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Madrid - Segovia'); SELECT last_insert_rowid()");
            // A second route is needed so that the edit can move the assignment onto it.
            long otra = (long)Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Madrid - Burgos'); SELECT last_insert_rowid()");
            long conductor = (long)Navegador.Sql("INSERT INTO Usuario (Nombre, Email, Password) VALUES ('Juan Volante', 'juan@bus.local', 'x'); SELECT last_insert_rowid()");

            Navegador n = Navegador.Admin().Get(Navegador.Web + "AutocarRuta.aspx").Click("btnGuardar", new Dictionary<string, string>
            {
                { Navegador.Contenido + "datePickerFecha", "2026-12-24 09:30" }, { Navegador.Contenido + "cbAutocar", autocar.ToString() },
                { Navegador.Contenido + "cbRuta", ruta.ToString() }, { Navegador.Contenido + "cbConductor", conductor.ToString() },
            });
            // The grid joins date, plate, make, model and route with middle dots; the make name is
            // looked up from the IdMarca inserted above.
            Assert.Contains("2026-12-24 09:30 · 4444DDD Mercedes-Benz Tourismo · Ruta  Madrid - Segovia", n.Lista("gridAutocarRuta"));
            Assert.Contains("Juan Volante", n.Lista("gridAutocarRuta"));

            // EnFila finds the last place the plate appears and takes the next Editar image button
            // after it, which is the one in that row.
            n.ClickImagen(n.EnFila("4444DDD", "Editar"));
            // Compared as a DateTime because the picker may render the loaded value in another
            // format than the one posted.
            Assert.Equal(new DateTime(2026, 12, 24, 9, 30, 0), DateTime.Parse(n.Valor("datePickerFecha")));
            Assert.Equal(autocar.ToString(), n.Valor("cbAutocar"));
            Assert.Equal(ruta.ToString(), n.Valor("cbRuta"));
            Assert.Equal(conductor.ToString(), n.Valor("cbConductor"));
            // Only the new route and date are posted; the coach and driver combos keep the values
            // the edit loaded.
            n.Click("btnGuardar", new Dictionary<string, string> { { n.Nombre("cbRuta"), otra.ToString() }, { n.Nombre("datePickerFecha"), "2026-12-25 10:00" } });
            Assert.Contains("2026-12-25 10:00 · 4444DDD Mercedes-Benz Tourismo · Ruta  Madrid - Burgos", n.Lista("gridAutocarRuta"));
            Assert.DoesNotContain("Madrid - Segovia", n.Lista("gridAutocarRuta"));

            // Clearing after an edit empties the date and puts the coach combo back on its
            // placeholder option.
            n.ClickImagen(n.EnFila("4444DDD", "Editar")).Click("btnLimpiar");
            Assert.Equal("", n.Valor("datePickerFecha"));
            Assert.Equal("--Seleccionar Autocar--", n.Valor("cbAutocar"));

            // The Borrar image button in the same row removes the assignment from the grid.
            n.ClickImagen(n.EnFila("4444DDD", "Borrar"));
            Assert.DoesNotContain("4444DDD", n.Lista("gridAutocarRuta"));
        }
    }
}
