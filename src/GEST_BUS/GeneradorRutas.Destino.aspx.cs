/*
 * Geocodes the address typed into txtDestino through the configured maps service and puts a blue
 * marker on GMap1 for each location returned. The text-changed handler builds the request, reads
 * the JSON results, stores each coordinate pair in latFinal and lngFinal, and passes it to
 * pintarIcono, which adds the marker.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Subgurim.Controles;

namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        protected void txtDestino_TextChanged(object sender, EventArgs e)
        {
            // Geocoding only runs on a postback, but the waypoint panel below is shown either way.
            if (this.Page.IsPostBack)
            {
                //Preparando la url final
                string url = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";
                //Recibiendo un objeto dinamico
                dynamic result = new Uri(url + HttpUtility.UrlEncode(txtDestino.Text)).GetDynamicJsonObject();
                //Cogiendo las coordenadas del resultado y guardandolas en lat y lng
                foreach (var results in result.results)
                {
                    // Each result overwrites the previous one, so latFinal and lngFinal keep the
                    // last match; if there are no results they are left unchanged.
                    latFinal = results.geometry.location.lat;
                    lngFinal = results.geometry.location.lng;

                    pintarIcono(results.geometry.location.lat, results.geometry.location.lng);
                }
            }
            PanelPuntosPaso.Visible = true;
        }
        /// <summary>
        /// Adds one marker for each call and removes none, so every geocoded result stays on the
        /// map.
        /// </summary>
        protected void pintarIcono(double lat, double lng)
        {
            //Instanciamos con las coordenadas de los parametros
            GLatLng myLatLng = new GLatLng(lat, lng);
            GIcon beachflagIcon = new GIcon();
            GMarkerOptions beachflagOptions = new GMarkerOptions();
            beachflagOptions.icon = beachflagIcon;
            beachflagIcon.markerIconOptions = new MarkerIconOptions(50, 50, System.Drawing.Color.Blue);
            GMarker marker = new GMarker(myLatLng, beachflagOptions); // Marker Object
            //Lo agregamos al mapa
            GMap1.Add(marker);
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
        }
    }
}
