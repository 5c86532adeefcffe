/*
 * Seeds a coach, a route, an assignment and one event directly in the database. The dashboard must
 * list the event with its time, plate, make, model, route and state, and a timer postback must
 * pick up an event added afterwards.
 */
using System.Collections.Generic;
using Xunit;

namespace Tests
{
    public class DashboardTests
    {
        [Fact]
        public void ListsEventsAndATickShowsNewOnes()
        {
            Navegador.Sql("INSERT INTO Autocar (Matricula, IdMarca, Modelo) VALUES ('5555EEE', 6, '9700')");
            Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Madrid - Toledo')");
            // The max subqueries pick the coach and route inserted just above, and user 1 is used
            // as the driver.
            long ar = (long)Navegador.Sql("INSERT INTO AutocarRuta (Fecha, IdAutocar, IdRuta, IdUsuario) VALUES ('2026-12-13 08:00:00', (SELECT max(IdAutocar) FROM Autocar), (SELECT max(IdRuta) FROM Ruta), 1); SELECT last_insert_rowid()");
            Navegador.Sql("INSERT INTO EventoAutocarRuta (IdAutocarRuta, Estado, Fecha) VALUES (@p0, 'Salida', '2026-12-13 08:01:00')", ar);
            Navegador n = Navegador.Admin().Get(Navegador.Web + "Dashboard.aspx");
            Assert.Contains("2026-12-13 08:01:00 · 5555EEE Volvo 9700 · Ruta  Madrid - Toledo · Salida", n.Lista("RadListBox1"));

            Navegador.Sql("INSERT INTO EventoAutocarRuta (IdAutocarRuta, Estado, Fecha) VALUES (@p0, 'Llegada', '2026-12-13 09:10:00')", ar);
            // Posting the timer as the event target is what the page's tick does, refreshing the
            // list without a fresh GET.
            n.Evento(Navegador.Contenido + "Timer1");
            string lista = n.Lista("RadListBox1");
            // The newer event must come before the older one; the whole list is passed as the
            // message so that a failure shows it.
            Assert.True(lista.IndexOf("Llegada") < lista.IndexOf("Salida"), lista);
            Assert.Contains("2026-12-13 09:10:00 · 5555EEE Volvo 9700 · Ruta  Madrid - Toledo · Llegada", lista);
        }
    }
}
