/*
 * Seeds one coach-route with two timed positions once for the whole class. It then logs in, fires
 * each map page's timer, and checks that only the later position is drawn. Where a page shows
 * details, the test checks the text built from coach, route, driver and start time.
 */
using Xunit;

namespace Tests
{
    /// <summary>The live maps: each tick shows every coach-route at its latest position, read through SQL Server.</summary>
    public class MapasTests
    {
        /// <summary>
        /// Exact detail text the locators show for the seeded coach-route; the make name comes from
        /// the IdMarca inserted below.
        /// </summary>
        private static readonly string Detalle;
        private static readonly long AutocarRuta;

        /// <summary>
        /// The static constructor runs once before the class is first used, so all three tests
        /// share these rows. Both positions go in one multi-row statement, with the same key bound
        /// to each.
        /// </summary>
        static MapasTests()
        {
            Navegador.Sql("INSERT INTO Autocar (Matricula, IdMarca, Modelo) VALUES ('7777GGG', 4, 'Irizar i6')");
            Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Madrid - Guadalajara')");
            long conductor = (long)Navegador.Sql("INSERT INTO Usuario (Nombre, Email, Password) VALUES ('Sara Mapa', 'sara@bus.local', 'x'); SELECT last_insert_rowid()");
            AutocarRuta = (long)Navegador.Sql("INSERT INTO AutocarRuta (Fecha, IdAutocar, IdRuta, IdUsuario) VALUES ('2026-12-13 07:00:00', (SELECT max(IdAutocar) FROM Autocar), (SELECT max(IdRuta) FROM Ruta), @p0); SELECT last_insert_rowid()", conductor);
            Navegador.Sql("INSERT INTO AutocarRutaPosicion (IdAutocarRuta, Latitud, Longitud, Fecha) VALUES (@p0, '40.45', '-3.55', '2026-12-13 07:10:00'), (@p0, '40.55', '-3.35', '2026-12-13 07:20:00')", AutocarRuta);
            Detalle = "Autocar: 7777GGG Scania Irizar i6 · Ruta: Ruta  Madrid - Guadalajara · Conductor: Sara Mapa · Fecha: 2026-12-13 07:00:00";
        }

        /// <summary>
        /// Logs in, opens the page and posts its timer as the page's periodic refresh would.
        /// </summary>
        private static Navegador Tick(string pagina)
        {
            return Navegador.Admin().Get(Navegador.Web + pagina).Evento(Navegador.Contenido + "Timer1");
        }

        [Fact]
        public void IndexMarksTheLatestPositionOfEachCoachRoute()
        {
            Navegador n = Tick("Index.aspx");
            Assert.Contains("<div class=\"gmarker\" data-point=\"40.55,-3.35\" data-icon=\"img/busmap.png\">", n.Html);
            // The earlier position must not appear anywhere on the page.
            Assert.DoesNotContain("40.45,-3.55", n.Html);
        }

        [Fact]
        public void LocatorShowsEachCoachRouteWithItsDetail()
        {
            Navegador n = Tick("AutocarLocator.aspx");
            Assert.Contains("<div class=\"gmarker\" data-point=\"40.55,-3.35\" data-icon=\"img/busmap.png\">", n.Html);
            // The info window carries the same point as the marker and the detail text, decoded
            // through Texto.
            Assert.Contains("<div class=\"ginfowindow\" data-point=\"40.55,-3.35\">" + Detalle + "</div>", n.Texto);
            Assert.DoesNotContain("40.45,-3.55", n.Html);
        }

        [Fact]
        public void TelerikLocatorShowsMarkersWithTheDetailAsTooltip()
        {
            Navegador n = Tick("AutocarLocatorTelerik.aspx");
            // This page writes each marker with separate latitude and longitude attributes and the
            // detail as tooltip text, and it repeats the detail in the driver label.
            Assert.Contains("<div class=\"mapMarker\" data-lat=\"40.55\" data-lng=\"-3.35\" data-tooltip=\"Right\">" + Detalle + "</div>", n.Texto);
            Assert.Contains(Detalle, n.Lista("lblConductor"));
        }
    }
}
