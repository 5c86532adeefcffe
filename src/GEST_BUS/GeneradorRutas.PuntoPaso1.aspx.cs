using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GEST_BUS.Model;
//para manejar el mapa subgurim
using Subgurim.Controles;
//para peticiones json-geocode
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;



namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        protected void TextBox1_TextChanged(object sender, EventArgs e)
        {
            // The handler only runs its work on postbacks, when the box's text has been sent back.
            if (this.Page.IsPostBack)
            {
                    // Both lists start anew with the first stop, so they hold only this route's
                    // stops and stay aligned by index.
                    oLstPuntosPasoString = new List<string>();
                    oLstPuntosPaso.Clear();

                    string url = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";
                    url += HttpUtility.UrlEncode(txtPuntoPaso1.Text);

                    var json = new Uri(url).GetDynamicJsonObject();
                    // An address that the geocoder does not find adds no stop.
                    if (json.results.Count == 0) return;

                    RutaPuntosPaso pp = new RutaPuntosPaso();
                    // The first geocoding result is taken as the waypoint.
                    pp.latitud = Convert.ToString(json.results[0].geometry.location.lat);
                    pp.longitud = Convert.ToString(json.results[0].geometry.location.lng);
                    oLstPuntosPaso.Add(pp);

                    oLstPuntosPasoString.Add(txtPuntoPaso1.Text);

                    pintarPP(json.results[0].geometry.location.lat, json.results[0].geometry.location.lng);

                    // The second waypoint box appears only after the first address has been
                    // geocoded and marked.
                    txtPuntoPaso2.Visible = true;
            }
            
        }

        

        protected void pintarPP(double lat, double lng)
        { 
            //Generamos un punto de latitud y longitud, y mediante GIcon y GMarkerOptions se genera un marcador en el mapa
            GLatLng glaPuntoPaso = new GLatLng(lat, lng);
            GIcon giconMarca = new GIcon();
            GMarkerOptions gmkoPuntoPaso = new GMarkerOptions();
            gmkoPuntoPaso.icon = giconMarca;
            giconMarca.markerIconOptions =  new MarkerIconOptions(50, 50, System.Drawing.Color.Red);

            GMarker pin = new GMarker(glaPuntoPaso, gmkoPuntoPaso);

            // Each call adds another red 50x50 marker to the map.
            GMap1.Add(pin);
        }
    }
}
