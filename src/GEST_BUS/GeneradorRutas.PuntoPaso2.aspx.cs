using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GEST_BUS.Model;
using Telerik.Web.UI;
using System.Web.UI.WebControls.WebParts;


namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        /// <summary>
        /// Handles a change to the second waypoint field: geocodes the typed address, stores the
        /// point and its address, draws it on the map and reveals the third field.
        /// </summary>
        protected void txtPuntoPaso2_TextChanged(object sender, EventArgs e)
        {
            if (Page.IsPostBack)
            {
                //AQUI ESTA LA LLAMADA A LA API DE GOOGLE PARA LLAMAR A LAS COORDENADAS DE LA DIRECCION.

                //Usaremos la siguiente URL, pasándole el parámetro 'address' con la dirección que queremos
                string uri = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&region=es&address=";

                //Generamos el cliente web
                dynamic googleApiResponse = new Uri(uri + HttpUtility.UrlEncode(txtPuntoPaso2.Text)).GetDynamicJsonObject();
                // An address that the geocoder does not find adds no stop.
                if (googleApiResponse.results.Count == 0) return;
                // The coordinates are kept as strings, converted from the first result only.
                RutaPuntosPaso oPP = new RutaPuntosPaso();
                oPP.latitud = Convert.ToString(googleApiResponse.results[0].geometry.location.lat);
                oPP.longitud = Convert.ToString(googleApiResponse.results[0].geometry.location.lng);

                //Termina la petición a la api de google.---

                oLstPuntosPaso.Add(oPP);
                // This list and oLstPuntosPaso grow together, so the same index gives a point and
                // its address.
                oLstPuntosPasoString.Add(txtPuntoPaso2.Text);

                // The raw lat and lng values are passed here, not the strings stored above.
                pintarPP(googleApiResponse.results[0].geometry.location.lat, googleApiResponse.results[0].geometry.location.lng);

                //Mostramos el nuevo TextBox en pantalla.
                txtPuntoPaso3.Visible = true;
            }
        }


    }//Termina la página
}//Termina el namespace
