/*
 * Plain data holder for one stored position of an AutocarRuta, with latitud, longitud and Fecha
 * held as strings.
 */
using System.Web;

namespace GEST_BUS.Model
{
    public class AutocarRutaPosicion
    {
        public int IdAutocarRutaPosicion { get; set; }
        public int IdAutocarRuta { get; set; }
        public string latitud { get; set; }
        public string longitud { get; set; }
        public string Fecha { get; set; }

    }
}
