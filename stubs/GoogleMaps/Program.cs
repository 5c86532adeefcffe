// Stand-in for Google's Maps web API (geocode/json and directions/json) on 127.0.0.1. Geocodes from
// the place table lugares.csv (name, latitude, longitude) and builds directions between known places:
// one leg per pair of consecutive stops, with distances, durations and encoded polylines.
// Usage: GoogleMaps.exe PORT lugares.csv
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace GoogleMapsStub
{
    public static class Program
    {
        private static Dictionary<string, double[]> lugares;

        public static void Main(string[] args)
        {
            lugares = File.ReadAllLines(args[1], Encoding.UTF8).Where(l => l.Trim() != "").Select(l => l.Split(','))
                .ToDictionary(c => c[0].Trim(), c => new[] { double.Parse(c[1], CultureInfo.InvariantCulture), double.Parse(c[2], CultureInfo.InvariantCulture) }, StringComparer.OrdinalIgnoreCase);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                object respuesta;
                string ruta = ctx.Request.Url.AbsolutePath;
                // The key parameter is never read here, while Google's web service refuses
                // requests that lack a valid API key.
                if (ruta.EndsWith("/geocode/json")) respuesta = Geocode(ctx.Request.QueryString["address"]);
                else if (ruta.EndsWith("/directions/json")) respuesta = Directions(ctx.Request.QueryString["origin"], ctx.Request.QueryString["destination"], ctx.Request.QueryString["waypoints"]);
                else respuesta = new { status = "INVALID_REQUEST" };
                byte[] cuerpo = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(respuesta));
                ctx.Response.ContentType = "application/json; charset=UTF-8";
                ctx.Response.OutputStream.Write(cuerpo, 0, cuerpo.Length);
                ctx.Response.Close();
            }
        }

        /// <summary>A known place by its name, or by the name before a comma or a postcode.</summary>
        private static double[] Buscar(string direccion)
        {
            double[] punto;
            string texto = (direccion ?? "").Split(',')[0].Trim();
            if (lugares.TryGetValue(texto, out punto)) return punto;
            string sinCodigo = string.Join(" ", texto.Split(' ').Where(p => !p.All(char.IsDigit)));
            return lugares.TryGetValue(sinCodigo, out punto) ? punto : null;
        }

        private static object Geocode(string direccion)
        {
            double[] p = Buscar(direccion);
            if (p == null) return new { results = new object[0], status = "ZERO_RESULTS" };
            // formatted_address repeats the trimmed request text, unlike Google, which returns its
            // own normalized form of the address.
            return new { results = new[] { new { formatted_address = direccion.Trim(), geometry = new { location = new { lat = p[0], lng = p[1] } } } }, status = "OK" };
        }

        private static object Directions(string origen, string destino, string puntosPaso)
        {
            List<string> paradas = new List<string> { origen };
            if (!string.IsNullOrEmpty(puntosPaso)) paradas.AddRange(puntosPaso.Split('|'));
            paradas.Add(destino);
            List<double[]> puntos = paradas.Select(Buscar).ToList();
            if (puntos.Any(p => p == null)) return new { routes = new object[0], status = "NOT_FOUND" };
            List<object> legs = new List<object>();
            for (int i = 0; i + 1 < puntos.Count; i++)
            {
                double[] a = puntos[i], b = puntos[i + 1];
                double[] medio = { (a[0] + b[0]) / 2, (a[1] + b[1]) / 2 };
                // The distance is the great-circle distance between the two places, not a road
                // distance as Google gives. The duration assumes a steady 80 km/h (about 22.2
                // m/s): 10,000 m gives 450 s, shown as "10.0 km" and "7 min".
                int metros = (int)Math.Round(Metros(a, b));
                int segundos = (int)(metros / (80 / 3.6));
                object distancia = new { text = (metros / 1000.0).ToString("0.0", CultureInfo.InvariantCulture) + " km", value = metros };
                object duracion = new { text = (segundos / 60) + " min", value = segundos };
                legs.Add(new
                {
                    distance = distancia, duration = duracion,
                    start_address = paradas[i], end_address = paradas[i + 1],
                    start_location = new { lat = a[0], lng = a[1] }, end_location = new { lat = b[0], lng = b[1] },
                    steps = new[]
                    {
                        new
                        {
                            // Each leg has a single step whose polyline runs from the start
                            // through the midpoint to the end. Google splits a leg into many
                            // turn-by-turn steps that follow the roads.
                            distance = distancia, duration = duracion,
                            html_instructions = "Dirígete desde <b>" + WebUtility.HtmlEncode(paradas[i]) + "</b> hacia <b>" + WebUtility.HtmlEncode(paradas[i + 1]) + "</b>",
                            polyline = new { points = Codificar(new[] { a, medio, b }) },
                            start_location = new { lat = a[0], lng = a[1] }, end_location = new { lat = b[0], lng = b[1] },
                            travel_mode = "DRIVING",
                        },
                    },
                });
            }
            // The route has only legs and a summary joining the two end names. Google also sends
            // fields such as bounds and overview_polyline, and its summary describes the route
            // itself.
            return new { routes = new[] { new { legs = legs, summary = origen + " - " + destino } }, status = "OK" };
        }

        private static double Metros(double[] a, double[] b)
        {
            double rad = Math.PI / 180, dLat = (b[0] - a[0]) * rad, dLng = (b[1] - a[1]) * rad;
            double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(a[0] * rad) * Math.Cos(b[0] * rad) * Math.Pow(Math.Sin(dLng / 2), 2);
            return 6371000 * 2 * Math.Atan2(Math.Sqrt(h), Math.Sqrt(1 - h));
        }

        /// <summary>The encoded-polyline format: deltas of 1e-5 degrees, zigzag-signed, in 5-bit chunks offset by 63.</summary>
        private static string Codificar(IEnumerable<double[]> puntos)
        {
            StringBuilder sb = new StringBuilder();
            long latAnterior = 0, lngAnterior = 0;
            foreach (double[] p in puntos)
            {
                long lat = (long)Math.Round(p[0] * 1e5), lng = (long)Math.Round(p[1] * 1e5);
                foreach (long delta in new[] { lat - latAnterior, lng - lngAnterior })
                {
                    long v = delta < 0 ? ~(delta << 1) : delta << 1;
                    while (v >= 0x20) { sb.Append((char)((0x20 | (v & 0x1f)) + 63)); v >>= 5; }
                    sb.Append((char)(v + 63));
                }
                latAnterior = lat;
                lngAnterior = lng;
            }
            return sb.ToString();
        }
    }
}
