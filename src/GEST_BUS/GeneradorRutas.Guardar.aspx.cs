/*
 * Saves the route the user built: the click handler puts the origin, destination and joined
 * waypoint strings into session, creates a route record through the service, attaches the route's
 * points in travel order, then clears the waypoint lists and hides the map.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Subgurim.Controles;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;
using GEST_BUS.Model;
using GEST_BUS.GestorFlotas;

namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        protected void btnGuardar_Click1(object sender, EventArgs e)
        {
            
            Session["origen"] = txtOrigen.Text;
            Session["destino"] = txtDestino.Text;
            // Stores the "|"-joined string, or null when there are no waypoint strings.
            Session["puntospaso"] = parse(oLstPuntosPasoString);

            // The returned id links every point inserted below to this route; origin "A" and
            // destination "B" give the name "Ruta  A - B", with two spaces.
            idRuta = oServicio.insertarRuta("Ruta  " + txtOrigen.Text + " - " + txtDestino.Text);
            
            // The start point goes in first and the end point last, with the waypoints between
            // them.
            oServicio.insertarPuntoPaso(idRuta, latInicio.ToString(), lngInicio.ToString());
            for (int i = 0; i < oLstPuntosPaso.Count; i++)
            {
                oServicio.insertarPuntoPaso(idRuta, oLstPuntosPaso[i].latitud, oLstPuntosPaso[i].longitud);
            }

            oServicio.insertarPuntoPaso(idRuta, latFinal.ToString(), lngFinal.ToString());

            // The saved route's stops are not carried into the next one.
            oLstPuntosPasoString = null;
            oLstPuntosPaso.Clear();
            GMap1.Visible = false;
        }
        /// <summary>
        /// Joins the waypoint strings with "|" and drops the trailing separator, so ["a","b"]
        /// becomes "a|b". With no stops it gives null.
        /// </summary>
        private string parse(List<string> oLstPuntosPasoString)
        {
            if (oLstPuntosPasoString == null || oLstPuntosPasoString.Count == 0) return null;
            String cadena = null;
            for (int i = 0; i < oLstPuntosPasoString.Count; i++)
            {
                cadena += oLstPuntosPasoString[i] + "|";
            }
            return cadena.Substring(0, cadena.Length - 1);
        }
    }
}
