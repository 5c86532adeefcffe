using System;

namespace GEST_BUS.Model
{
    public enum DistanceUnit
    {
        Kilometers
    }

    public class DistanceCalculator
    {
        /// <summary>
        /// Great-circle (haversine) distance between two points given in degrees, on a sphere of
        /// the Earth's mean radius.
        /// </summary>
        public double CalcularDistancia(double lat1, double lng1, double lat2, double lng2, DistanceUnit unidad)
        {
            const double radioKm = 6371.0;
            double dLat = ARadianes(lat2 - lat1);
            double dLng = ARadianes(lng2 - lng1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                       Math.Cos(ARadianes(lat1)) * Math.Cos(ARadianes(lat2)) * Math.Sin(dLng / 2) * Math.Sin(dLng / 2);
            return radioKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ARadianes(double grados)
        {
            return grados * Math.PI / 180.0;
        }
    }
}
