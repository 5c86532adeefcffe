/*
 * Builds a route on a map page by geocoding the typed origin address and keeping the route's
 * coordinates and waypoint list in the user's session. Page_Load hides the waypoint panel on the
 * first request. Each origin text change queries the configured Maps API geocode endpoint, stores
 * the returned coordinates and passes them to pintarIcono.
 */
using Subgurim.Controles;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        //Punto Origen
        double latInicio { get { return Convert.ToDouble(Session["latInicio"]); } set { Session["latInicio"] = value; } }
        /// <summary>
        /// Kept in the user's session, like the route's other values, so each user builds his own route.
        /// </summary>
        double lngInicio { get { return Convert.ToDouble(Session["lngInicio"]); } set { Session["lngInicio"] = value; } }

        //Punto Destino
        double latFinal { get { return Convert.ToDouble(Session["latFinal"]); } set { Session["latFinal"] = value; } }
        double lngFinal { get { return Convert.ToDouble(Session["lngFinal"]); } set { Session["lngFinal"] = value; } }

        //CheckBox de Puntos de Paso
        List<string> oLstPuntosPasoString { get { return (List<string>)Session["oLstPuntosPasoString"]; } set { Session["oLstPuntosPasoString"] = value; } }


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                PanelPuntosPaso.Visible = false;
            }
        }

        protected void txtOrigen_TextChanged(object sender, EventArgs e)
        {

            if (this.Page.IsPostBack)
            {
                string linkMaps = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";

                // The address is URL-encoded so spaces and accented characters don't break the
                // query string.
                dynamic json = (new Uri(linkMaps + HttpUtility.UrlEncode(txtOrigen.Text))).GetDynamicJsonObject();

                // Every result is passed to pintarIcono, but each one overwrites the stored
                // origin, so the last result wins.
                foreach (var resultados in json.results)
                {
                    latInicio = resultados.geometry.location.lat;
                    lngInicio = resultados.geometry.location.lng;

                    pintarIcono(resultados.geometry.location.lat, resultados.geometry.location.lng);
                }
            }
        }
    }
}
