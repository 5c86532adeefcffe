/*
 * On a button click, asks the directions web service for a route between points stored in session.
 * It draws the first route on the map one step at a time and lists each step's instructions in
 * Panel1. DecodePolylinePoints turns each step's encoded polyline into degree coordinates, which
 * become one GPolyline per step. Any exception during the request, parsing or drawing is shown as
 * a label in the same panel.
 */
using GEST_BUS.Model;
using Subgurim.Controles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace GEST_BUS
{
    public partial class RouteGenerator : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // The map starts hidden; Button1_Click makes it visible.
                GMap1.Visible = false;
            }

        }
        /// <summary>
        /// Builds a Directions API URL from the session points (origen, destino, puntospaso), draws
        /// each step's polyline and lists its instruction. An error, including an empty routes
        /// list, is shown in the panel.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                GMap1.Visible = true;
                string googleDirectionsUrl = null;
                if (Session["puntospaso"] == null)
                {
                    googleDirectionsUrl = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "directions/json?origin={0}&destination={1}&region=es&sensor=false&avoid=tolls";
                    // Session values are encoded into the URL, so spaces or '&' in them stay part
                    // of the address.
                    googleDirectionsUrl = string.Format(googleDirectionsUrl,
                       HttpUtility.UrlEncode((string)Session["origen"]), HttpUtility.UrlEncode((string)Session["destino"]));
                }
                else
                {
                    // The waypoints value is encoded as stored; the API expects points separated
                    // by '|'.
                    googleDirectionsUrl = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "directions/json?origin={0}&destination={1}&waypoints={2}&region=es&sensor=false&avoid=tolls";
                    googleDirectionsUrl = string.Format(googleDirectionsUrl,
                    HttpUtility.UrlEncode((string)Session["origen"]), HttpUtility.UrlEncode((string)Session["destino"]), HttpUtility.UrlEncode((string)Session["puntospaso"]));
                }
                // The call is synchronous, so the click handler waits for the service's reply.
                WebRequest request = WebRequest.Create(googleDirectionsUrl);
                WebResponse respuesta = request.GetResponse();
                System.IO.StreamReader responseStreamReader = new System.IO.StreamReader(respuesta.GetResponseStream());
                JavaScriptSerializer js = new JavaScriptSerializer();

                string jsonText = responseStreamReader.ReadToEnd();
                respuesta.Close();
                Directions.RootObject dir = js.Deserialize<Directions.RootObject>(jsonText);
                // A null result or an empty routes list goes to the throw. Its message then
                // reaches the panel through the catch.
                if (dir != null && dir.routes.Count > 0)
                {
                    // Only the first route is used. A status other than OK gives an empty routes
                    // list, which is reported below.
                    for (int i = 0; i < dir.routes[0].legs.Count; i++)
                    {
                        for (int j = 0; j < dir.routes[0].legs[i].steps.Count; j++)
                        {
                            // A fresh list for each step, so every step becomes its own polyline.
                            List<GLatLng> glatwayPoint = new List<GLatLng>();
                            Label label = new Label();
                            // Label writes Text without HTML encoding, so the markup in
                            // html_instructions renders as formatting.
                            label.Text = dir.routes[0].legs[i].steps[j].html_instructions;
                            Panel1.Controls.Add(label);
                            Panel1.Controls.Add(new LiteralControl("</br>"));
                            // An empty points string returns null here, and the Count below then
                            // throws into the catch.
                            List<Location> polylineCoord = DecodePolylinePoints(dir.routes[0].legs[i].steps[j].polyline.points);
                            for (int k = 0; k < polylineCoord.Count; k++)
                            {
                                GLatLng gtemp = new GLatLng(polylineCoord[k].Latitude, polylineCoord[k].Longitude);
                                glatwayPoint.Add(gtemp);
                            }
                            GPolyline gpline = new GPolyline(glatwayPoint, "C0180B", 2);
                            GMap1.Add(gpline);
                        }
                    }
                }
                else {
                    throw new Exception("Unable to get location from google");
                }
            }
            catch (Exception ex)
            {
                Panel1.Controls.Add(new Label { Text = ex.Message });
            }
        }

        private string parsePuntosPaso(object p)
        {
            return null;
        }

        /// <summary>
        /// Decodes an encoded polyline. Each character minus 63 is a 6-bit chunk; its low 5 bits
        /// are data and bit 32 means more chunks follow. Chunks are joined low bits first, and each
        /// number is a delta from the previous point in units of 1e-5 degrees. Example: "_p~iF"
        /// gives chunks 0, 17, 31, 10, 7. Their sum is 7700000, which is even, so the delta is
        /// 3850000, or 38.5.
        /// </summary>
        private List<Location> DecodePolylinePoints(string encodedPoints)
        {
            // Null or empty input returns null, not an empty list.
            if (encodedPoints == null || encodedPoints == "") return null;

            List<Location> poly = new List<Location>();

            char[] polylinechars = encodedPoints.ToCharArray();

            int index = 0;

            int currentLat = 0;

            int currentLng = 0;

            try
            {
                while (index < polylinechars.Length)
                {
                    // calculate next latitude

                    int sum = 0;

                    int shifter = 0;

                    int next5bits;

                    do
                    {
                        next5bits = polylinechars[index++] - 63;

                        sum |= (next5bits & 31) << shifter;

                        shifter += 5;
                    }
                    while (next5bits >= 32 && index < polylinechars.Length);

                    // If the latitude used up the string, there is no longitude, so no point is
                    // added.
                    if (index >= polylinechars.Length)

                        break;

                    // An odd sum is negative: sum 3 gives ~1 = -2, while sum 4 gives 2.
                    currentLat += (sum & 1) == 1 ? ~(sum >> 1) : (sum >> 1);

                    //calculate next longitude

                    sum = 0;

                    shifter = 0;

                    do
                    {

                        next5bits = polylinechars[index++] - 63;

                        sum |= (next5bits & 31) << shifter;

                        shifter += 5;
                    }
                    while (next5bits >= 32 && index < polylinechars.Length);

                    // Stops only when the string ends in the middle of a number. A longitude that
                    // ends exactly at the end still forms the last point.
                    if (index >= polylinechars.Length && next5bits >= 32)

                        break;

                    currentLng += (sum & 1) == 1 ? ~(sum >> 1) : (sum >> 1);

                    Location p = new Location();

                    // 3850000 accumulated becomes 38.5 degrees.
                    p.Latitude = currentLat / 100000.0;

                    p.Longitude = currentLng / 100000.0;

                    poly.Add(p);
                }
            }
            catch (Exception ex)
            {

            }
            // If an exception occurs, the points decoded before it are still returned.
            return poly;
        }
    }
}
