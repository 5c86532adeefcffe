/*
 * On postback, geocodes the address typed in the fifth waypoint box through the maps endpoint set
 * in app settings. It stores the first result's coordinates and the raw text as a new stop, draws
 * it on the map, and then shows the sixth box so waypoints are entered one after another.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ServiceModel;
using GEST_BUS.Model;
using Telerik.Web.UI;
using System.Security.Principal;
using System.Web.Script.Serialization;

namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        protected void txtPuntoPaso5_TextChanged(object sender, EventArgs e)
        {
            if (Page.IsPostBack)
            {
                string url = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";
                // The address text goes into the query encoded.
                var googleApi = new Uri(url + HttpUtility.UrlEncode(txtPuntoPaso5.Text)).GetDynamicJsonObject();
                // Only the first geocoding result is used; when the service returns no results,
                // no stop is added.
                if (googleApi.results.Count == 0) return;
                RutaPuntosPaso oPuntoPaso = new RutaPuntosPaso();
                oPuntoPaso.latitud = Convert.ToString(googleApi.results[0].geometry.location.lat);
                oPuntoPaso.longitud = Convert.ToString(googleApi.results[0].geometry.location.lng);
                // Both lists gain one entry together, so the same index pairs a stop's coordinates
                // with the address typed for it.
                oLstPuntosPaso.Add(oPuntoPaso);
                oLstPuntosPasoString.Add(txtPuntoPaso5.Text);
                pintarPP(googleApi.results[0].geometry.location.lat, googleApi.results[0].geometry.location.lng);
                // Revealed only after a stop was added, so a failed lookup leaves the chain at
                // five boxes.
                txtPuntoPaso6.Visible = true;
            }
        }
    }
}
