/*
 * Plain data holder for one named, described point of the route IdRuta, with coordinates held as
 * strings.
 */
using System.Web;

namespace GEST_BUS.Model
{
    public class RutaPuntosPaso
    {
        public int IdRuntasPuntoPaso { get; set; }
        public int IdRuta { get; set; }
        public string latitud { get; set; }
        public string longitud { get; set; }
        public string nombre { get; set; }
        public string descripcion { get; set; }

    }
}
