using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GEST_BUS.Model;
using System.Collections.Generic;
using Telerik.Web.UI;
using System.Data.SqlClient;
using GEST_BUS.GestorFlotas;

namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        private GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();
        
        /// <summary>
        /// List que almacena los distintos Puntos de Paso de la Ruta
        /// </summary>
        private List<RutaPuntosPaso> oLstPuntosPaso { get { return (List<RutaPuntosPaso>)(Session["oLstPuntosPaso"] ?? (Session["oLstPuntosPaso"] = new List<RutaPuntosPaso>())); } }
        private int idRuta = 0;

        public GeneradorRutas()
        {
        }

        protected void txtPuntoPaso6_TextChanged(object sender, EventArgs e)
        {
            if (this.Page.IsPostBack)
            {
                string url = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";
                dynamic json = new Uri(url+HttpUtility.UrlEncode(this.txtPuntoPaso6.Text)).GetDynamicJsonObject();
                // Only the first geocoding result is used. When the service returns no results,
                // no stop is added.
                if (json.results.Count == 0) return;

                RutaPuntosPaso oRutaPuntosPaso = new RutaPuntosPaso();
                oRutaPuntosPaso.latitud = Convert.ToString(json.results[0].geometry.location.lat);
                oRutaPuntosPaso.longitud = Convert.ToString(json.results[0].geometry.location.lng);
                // The point and its address text are appended together, so the same index in both
                // lists refers to the same waypoint. Keep these two adds paired.
                oLstPuntosPaso.Add(oRutaPuntosPaso);
                oLstPuntosPasoString.Add(txtPuntoPaso6.Text);
                // The map receives the raw lat/lng values, while the stored point keeps them as
                // strings.
                pintarPP(json.results[0].geometry.location.lat, json.results[0].geometry.location.lng);
            }
        }//protected void txtPuntoPaso6_TextChanged(object sender, EventArgs e)    
    }//public partial class GeneradorRutas : System.Web.UI.Page
}//namespace GEST_BUS
