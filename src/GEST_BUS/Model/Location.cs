/*
 * A coordinate pair in degrees, produced by DecodePolylinePoints.
 */
using System;
using System.Web;

namespace GEST_BUS.Model
{
    public class Location
    {
        public Double Latitude { get; set; }
        public Double Longitude { get; set; }
    }
}
