/*
 * Tests the route builder page. Each text box is geocoded on its own postback and adds a marker on
 * the map, and each stop reveals the next stop box, up to six. Escribir posts a box's new text
 * with the box as the event target, and Marcador builds the marker markup the map renders. Saving
 * and directions use separate buttons, whose results are checked in PuntoPaso, in the drawn
 * polylines and in the instructions text. Other tests cover two users at once, a route without
 * stops and the worker buttons fed from a RutaLinea row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    public class GeneradorRutasTests
    {
        /// <summary>
        /// Mirrors the autopostback a text box fires on change: the target is the box's own name,
        /// the argument is empty, and its new text goes along with it.
        /// </summary>
        private static Navegador Escribir(Navegador n, string caja, string texto)
        {
            string nombre = Navegador.Contenido + caja;
            return n.Evento(nombre, "", new Dictionary<string, string> { { nombre, texto } });
        }

        /// <summary>
        /// Builds the opening tag of a marker for a lat,lng point and an icon colour, matching the
        /// markup the map control writes.
        /// </summary>
        private static string Marcador(string punto, string color)
        {
            return "<div class=\"gmarker\" data-point=\"" + punto + "\" data-icon=\"" + color + "\">";
        }

        [Fact]
        public void BuildsARouteWithSixStopsSavesItAndDrawsItsDirections()
        {
            Navegador n = Navegador.Admin().Get(Navegador.Web + "GeneradorRutas.aspx");
            // A fresh page shows no stop box yet.
            Assert.DoesNotContain("txtPuntoPaso1", n.Html);
            Escribir(n, "txtOrigen", "Valladolid");
            Assert.Contains(Marcador("41.6523,-4.7245", "Blue"), n.Html);
            Escribir(n, "txtDestino", "Burgos");
            Assert.Contains(Marcador("42.3439,-3.6969", "Blue"), n.Html);

            string[] paradas = { "Salamanca", "Ávila", "Segovia", "Madrid", "Guadalajara", "Zaragoza" };
            // For stops 1 to 6: box i+1 must still be hidden, box i is filled, exactly one red
            // marker must be drawn, and box i+1 must appear while i is under six.
            for (int i = 1; i <= 6; i++)
            {
                Assert.DoesNotContain("txtPuntoPaso" + (i + 1), n.Html);
                // Boxes 1, 5 and 6 are first given a place the geocoder cannot find, which must
                // leave the red markers and the next box absent.
                if (i == 1 || i >= 5)
                {
                    // A place that the geocoder does not know adds no stop.
                    Escribir(n, "txtPuntoPaso" + i, "Atlantis");
                    Assert.DoesNotContain("data-icon=\"Red\"", n.Html);
                    Assert.DoesNotContain("txtPuntoPaso" + (i + 1), n.Html);
                }
                Escribir(n, "txtPuntoPaso" + i, paradas[i - 1]);
                Assert.Equal(1, Regex.Matches(n.Html, "<div class=\"gmarker\"[^>]*data-icon=\"Red\"").Count);
                if (i < 6) Assert.Contains("txtPuntoPaso" + (i + 1), n.Html);
            }
            // After the loop the single red marker is the last stop's.
            Assert.Contains(Marcador("41.6488,-0.8891", "Red"), n.Html);

            // Button3 saves the route, named from origin and destination as the query below
            // expects.
            n.Click("Button3");
            long ruta = (long)Navegador.Sql("SELECT IdRuta FROM Ruta WHERE Nombre = 'Ruta  Valladolid - Burgos'");
            // Eight latitudes in insert order: the origin first, then the six stops, with the
            // destination stored last.
            Assert.Equal("41.6523 40.9701 40.6565 40.94291 40.41678 40.6329 41.6488 42.3439",
                Navegador.Sql("SELECT group_concat(Latitud, ' ') FROM (SELECT Latitud FROM PuntoPaso WHERE IdRuta = @p0 ORDER BY IdPuntoPaso)", ruta));

            // Directions draw one polyline per leg, so eight points give seven.
            n.Click("RouteGenerator$Button1");
            Assert.Equal(7, Regex.Matches(n.Html, "class=\"gpolyline\"").Count);
            Assert.Contains("Dirígete desde <b>Valladolid</b> hacia <b>Salamanca</b></span></br>", n.Texto);
            Assert.Contains("Dirígete desde <b>Zaragoza</b> hacia <b>Burgos</b>", n.Texto);
            Assert.Contains("Ruta  Valladolid - Burgos", n.Get(Navegador.Web + "Rutas.aspx").Lista("RadGrid1"));
            // The saved route must also appear on the routes grid and on the overview page.
            Assert.Contains("Ruta  Valladolid - Burgos", n.Get(Navegador.Web + "Index.aspx").Texto);
        }

        [Fact]
        public void TwoUsersBuildTheirOwnRoutesAtTheSameTime()
        {
            // Two separately logged-in browsers interleave their postbacks; b's origin,
            // destination and stop must not end up in the route a saves.
            Navegador a = Navegador.Admin().Get(Navegador.Web + "GeneradorRutas.aspx"), b = Navegador.Admin().Get(Navegador.Web + "GeneradorRutas.aspx");
            Escribir(a, "txtOrigen", "Sevilla");
            Escribir(Escribir(Escribir(b, "txtOrigen", "Cuenca"), "txtDestino", "Madrid"), "txtPuntoPaso1", "Alcalá de Henares");
            Escribir(a, "txtDestino", "Toledo").Click("Button3");
            long ruta = (long)Navegador.Sql("SELECT IdRuta FROM Ruta WHERE Nombre = 'Ruta  Sevilla - Toledo'");
            // Only a's origin and destination are stored.
            Assert.Equal("37.3891 39.86283", Navegador.Sql("SELECT group_concat(Latitud, ' ') FROM (SELECT Latitud FROM PuntoPaso WHERE IdRuta = @p0 ORDER BY IdPuntoPaso)", ruta));
        }

        [Fact]
        public void SavesARouteWithoutStops()
        {
            Navegador n = Navegador.Admin().Get(Navegador.Web + "GeneradorRutas.aspx");
            // Directions asked for before any route is built: the service finds none, and says so.
            Assert.Contains("Unable to get location from google", n.Click("RouteGenerator$Button1").Html);
            // Origin and destination alone are saved as two points, giving a single leg.
            Escribir(Escribir(n, "txtOrigen", "Barcelona"), "txtDestino", "Valencia").Click("Button3");
            long ruta = (long)Navegador.Sql("SELECT IdRuta FROM Ruta WHERE Nombre = 'Ruta  Barcelona - Valencia'");
            Assert.Equal(2L, Navegador.Sql("SELECT count(*) FROM PuntoPaso WHERE IdRuta = @p0", ruta));
            n.Click("RouteGenerator$Button1");
            Assert.Equal(1, Regex.Matches(n.Html, "class=\"gpolyline\"").Count);
            Assert.Contains("Dirígete desde <b>Barcelona</b> hacia <b>Valencia</b>", n.Texto);
        }

        [Fact]
        public void RouteWorkerTurnsTheNextRouteLineIntoPoints()
        {
            long ruta = (long)Navegador.Sql("INSERT INTO Ruta (Nombre) VALUES ('Ruta  Linea - Worker'); SELECT last_insert_rowid()");
            // The line holds longitude;latitude pairs separated by single spaces, between the tags
            // the parser strips.
            Navegador.Sql("INSERT INTO RutaLinea (IdRuta, Linea) VALUES (@p0, '<Point>-3.70;40.41 -3.65;40.30 -3.60;40.03</Pair>')", ruta);
            // btnGenerar and btnSegPuntos run the worker on the next route line; the page then
            // echoes the longitudes it read.
            Navegador n = Navegador.Admin().Get(Navegador.Web + "GeneradorRutas.aspx").Click("btnGenerar").Click("btnSegPuntos");
            Assert.Contains("> -3.7 -3.65 -3.6</span>", n.Html);
            // Three points yield two PuntoLinea rows: the first point gets none, and each later
            // one stores the distance covered so far.
            Assert.Equal(2L, Navegador.Sql("SELECT count(*) FROM PuntoLinea WHERE IdRuta = @p0", ruta));
            double primera = double.Parse((string)Navegador.Sql("SELECT Distancia FROM PuntoLinea WHERE IdRuta = @p0 AND Latitud = '40.3'", ruta), CultureInfo.InvariantCulture);
            double total = double.Parse((string)Navegador.Sql("SELECT Distancia FROM PuntoLinea WHERE IdRuta = @p0 AND Latitud = '40.03'", ruta), CultureInfo.InvariantCulture);
            Assert.InRange(primera, 12800, 13100);
            // The two legs are checked separately: the first is about 13 km, and the difference
            // between the totals gives the second.
            Assert.InRange(total - primera, 30000, 31000);
            // No route line may be left without points; max over no rows comes back as DBNull, and
            // ?? also covers a null result.
            Assert.Equal(DBNull.Value, Navegador.Sql("SELECT max(IdRuta) FROM RutaLinea WHERE IdRuta NOT IN (SELECT IdRuta FROM PuntoLinea)") ?? DBNull.Value);
        }
    }
}
