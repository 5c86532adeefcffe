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
        static double latInicio;
        /// <summary>
        /// Static, so this value is shared by every request and user of the page, not per session.
        /// </summary>
        static double lngInicio;

        //Punto Destino
        static double latFinal;
        static double lngFinal;

        //CheckBox de Puntos de Paso
        static List<string> oLstPuntosPasoString;


        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Hidden only on first load. Later postbacks keep whatever visibility view state
                // holds.
                PanelPuntosPaso.Visible = false;
            }
        }

        protected void txtOrigen_TextChanged(object sender, EventArgs e)
        {

            if (this.Page.IsPostBack)
            {
                string linkMaps = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";

                dynamic json = (new Uri(linkMaps + txtOrigen.Text)).GetDynamicJsonObject();

                // Every result gets a marker, but only the last one stays in latInicio and
                // lngInicio. With no results, the previous origin is kept.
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
