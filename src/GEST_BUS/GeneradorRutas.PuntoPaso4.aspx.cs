using GEST_BUS.Model;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {

        /// <summary>
        /// Handles the fourth waypoint field: geocodes its text, records the point and its address,
        /// draws it and reveals the fifth field.
        /// </summary>
        protected void txtPuntoPaso4_TextChanged(object sender, EventArgs e)
        {
            if (Page.IsPostBack)
            {
                String uriBase = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";
                // The field text is encoded into the query string, and the first result of the
                // geocoding response decides the stored point.
                dynamic coordenadasPuntoPaso = new Uri(uriBase + HttpUtility.UrlEncode(txtPuntoPaso4.Text)).GetDynamicJsonObject();
                // Only results[0] is read; an address with no results adds nothing to either list.
                if (coordenadasPuntoPaso.results.Count == 0) return;
                RutaPuntosPaso oRutaPuntosPaso = new RutaPuntosPaso();
                oRutaPuntosPaso.latitud = Convert.ToString(coordenadasPuntoPaso.results[0].geometry.location.lat);
                oRutaPuntosPaso.longitud = Convert.ToString(coordenadasPuntoPaso.results[0].geometry.location.lng);
                // Coordinates and address text are added as a pair so both lists stay
                // index-aligned.
                oLstPuntosPaso.Add(oRutaPuntosPaso);
                oLstPuntosPasoString.Add(txtPuntoPaso4.Text);
                pintarPP(coordenadasPuntoPaso.results[0].geometry.location.lat, coordenadasPuntoPaso.results[0].geometry.location.lng);
                txtPuntoPaso5.Visible = true;
            }
        }
    }
}
