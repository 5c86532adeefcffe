/*
 * Unit tests for the geometry helpers on the route page that the worker relies on. They cover
 * parsing a line's coordinate pairs, cutting a point list at the point nearest a target, and
 * splitting legs into fixed metre steps. They also cover dropping repeated latitudes and building
 * an encoded map link fragment. Several asserts check which instances come back as well as their
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GEST_BUS;
using GEST_BUS.Model;
using Xunit;

namespace Tests
{
    /// <summary>The route-geometry rules that the route worker rests on.</summary>
    public class GeometriaRutasTests
    {
        /// <summary>The page object without its service client, which these calls do not use.</summary>
        private static GeneradorRutas Pagina()
        {
            // GetUninitializedObject runs no constructor or field initialiser, so every member is
            // left at its default and only calls that need no page state can work on it.
            return (GeneradorRutas)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(GeneradorRutas));
        }

        private static Posicion P(double lat, double lng)
        {
            return new Posicion { lat = lat, @long = lng };
        }

        [Fact]
        public void GetPuntosReadsLongLatPairs()
        {
            // Each pair is read as longitude;latitude once the surrounding tags are stripped.
            List<Posicion> puntos = Pagina().GetPuntos("<Point>-3.70;40.41 -3.65;40.30</Pair>");
            Assert.Equal(new[] { 40.41, 40.30 }, puntos.Select(p => p.lat));
            Assert.Equal(new[] { -3.70, -3.65 }, puntos.Select(p => p.@long));
            Assert.Throws<IndexOutOfRangeException>(() => Pagina().GetPuntos("-3.70;40.41  -3.65;40.30"));
        }

        [Fact]
        public void OrigenAndDestinoKeepThePrefixUpToTheNearestPoint()
        {
            Posicion a = P(40, -3), b = P(41, -3), c = P(42, -3), otraA = P(40, -3);
            GeneradorRutas pagina = Pagina();
            // getOrigen keeps the points up to and including the one nearest the target. 41.1 is
            // nearest b, so a and b come back. For getDestino, 42.5 is nearest c, so all three
            // come back.
            Assert.Equal(new[] { a, b }, pagina.getOrigen(new List<Posicion> { a, b, c }, P(41.1, -3)));
            Assert.Equal(new[] { a, b, c }, pagina.getDestino(new List<Posicion> { a, b, c }, P(42.5, -3)));
            // otraA sits at the same place as a, and the cut falls on the first of them, so only a
            // is kept.
            Assert.Equal(new[] { a }, pagina.getOrigen(new List<Posicion> { a, b, otraA }, P(40, -3)));
            // An empty list gives an empty result.
            Assert.Empty(pagina.getDestino(new List<Posicion>(), a));
        }

        [Fact]
        public void FormattingInterpolatesOnlyLegsLongerThanTheStep()
        {
            Posicion origen = P(40, -3), destino = P(40.02, -3);
            // With the given point only about 11 m from the origin, nothing is added between
            // origin and destination.
            List<Posicion> corto = GeneradorRutas.fFormatingInputCoordenadas(origen, destino, 500, new List<Posicion> { P(40.0001, -3) });
            Assert.Equal(new[] { origen, destino }, corto);

            // With the point about 1.1 km from each end, five points come back, and the ends are
            // the very origin and destination instances passed in.
            List<Posicion> largo = GeneradorRutas.fFormatingInputCoordenadas(origen, destino, 500, new List<Posicion> { P(40.01, -3) });
            Assert.Equal(5, largo.Count);
            Assert.Same(origen, largo[0]);
            Assert.Same(destino, largo[4]);
        }

        [Fact]
        public void StepFunctionsAddOnePointPerStep()
        {
            // Over the same leg of 0.01 degrees of latitude, a 200 m step gives three points and a
            // 600 m step a single one.
            Assert.Equal(3, GeneradorRutas.MedioMetrosStyle(P(40, -3), P(40.01, -3), 200, 1000).Count);
            Assert.Single(GeneradorRutas.MedioMetrosStyle(P(40, -3), P(40.01, -3), 600, 1000));
            // Every generated point must stay close to the leg between its two ends.
            Assert.All(GeneradorRutas.MedioMetrosStyle(P(40, -3), P(40.01, -3), 200, 1000), p =>
            {
                Assert.InRange(p.lat, 39.99, 40.02);
                Assert.InRange(p.@long, -3.01, -2.99);
            });
            List<Posicion> primeros = GeneradorRutas.PrimerMediaMetrosStyle(P(40, -3), P(40.01, -3), 100, 250);
            Assert.Equal(3, primeros.Count);
            // The first two points differ, so the first step really moves away from the start.
            Assert.NotEqual(primeros[0].lat, primeros[1].lat);
        }

        [Fact]
        public void DeleteEmptyDropsRepeatedLatitudesFromTheCallersListAndTheMapsLinkIsEncoded()
        {
            Posicion a = P(40, -3), b = P(40, -4), c = P(41, -3);
            List<Posicion> lista = new List<Posicion> { a, b, c };
            // DeleteEmpty edits the caller's list in place: a and b share latitude 40, and a, the
            // earlier one, is dropped.
            GeneradorRutas.DeleteEmpty(lista);
            Assert.Equal(new[] { b, c }, lista);
            // The comma and the space in the arguments come out URL-encoded in the link fragment.
            Assert.Equal("3e1s40.1%2C-3.5+x!7m1!1s&x", GeneradorRutas.formatarTiempoEspacial("40.1", "-3.5 x"));
        }
    }
}
