using System;
using System.Globalization;

namespace GEST_BUS.Model
{
    /// <summary>
    /// A point of a route line, in degrees.
    /// </summary>
    public class Posicion
    {
        public double lat { get; set; }
        public double @long { get; set; }

        public Posicion()
        {
        }

        /// <summary>
        /// Reads the coordinates from the text of a route line, written with a '.' decimal point.
        /// </summary>
        public Posicion(string latitud, string longitud)
        {
            lat = Convert.ToDouble(latitud, CultureInfo.InvariantCulture);
            @long = Convert.ToDouble(longitud, CultureInfo.InvariantCulture);
        }
    }
}
