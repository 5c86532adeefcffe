/*
 * Geocodes the third waypoint's address on postback and, when a match is found, stores its
 * coordinates and text in the page's waypoint lists, draws it, and shows the fourth waypoint box.
 */
using System;
using System.Web.UI;
using System.ServiceModel;
using Telerik.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.Web.Services;
using GEST_BUS.Model;

namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        protected void txtPuntoPaso3_TextChanged(object sender, EventArgs e)
        {
            if (this.Page.IsPostBack)
            {

                // The base URL comes from the MapsApi app setting; the query asks for JSON results
                // biased to region es.
                string targetURI = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";
                // The address text is encoded into the query string. An address with no results
                // adds no stop.
                dynamic json = new Uri(targetURI + HttpUtility.UrlEncode(txtPuntoPaso3.Text)).GetDynamicJsonObject();
                if (json.results.Count == 0) return;
                RutaPuntosPaso puntopaso3 = new RutaPuntosPaso();
                // Only the first result is used, and coordinates are stored as strings while
                // pintarPP receives the raw values.
                puntopaso3.latitud = Convert.ToString(json.results[0].geometry.location.lat);
                puntopaso3.longitud = Convert.ToString(json.results[0].geometry.location.lng);
                // Both lists get one entry for this address in the same step.
                oLstPuntosPaso.Add(puntopaso3);
                oLstPuntosPasoString.Add(txtPuntoPaso3.Text);
                pintarPP(json.results[0].geometry.location.lat, json.results[0].geometry.location.lng);
                // The next waypoint box appears only after this one resolves.
                txtPuntoPaso4.Visible = true;

            
            }
        }
    }
}
