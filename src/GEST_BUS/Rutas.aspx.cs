using GEST_BUS.GestorFlotas;
using Newtonsoft.Json.Linq;
using Subgurim.Controles;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Dynamic;



namespace GEST_BUS
{
    public partial class Rutas : System.Web.UI.Page
    {
        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient(); 
        protected void Page_Load(object sender, EventArgs e)
        {
           
                // This runs on every request, postbacks included, so the grid is fetched and bound
                // again each time.
                RadGrid1.DataSource = oServicio.LstRuta();
                RadGrid1.DataBind();
           

        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            //////////////////INICIALIZAMOS LAS CORDENADAS DE ORIGEN ////////////////////////

            string url = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&address=";
            url += HttpUtility.UrlEncode(this.txtOrigen.Text);
            dynamic results = new Uri(url).GetDynamicJsonObject();
            // Each match returned for the address gives its own lat and lng, which only live
            // inside one pass of the loop.
            foreach (dynamic result in results.results)
            {
                dynamic geometry = result.geometry;
                dynamic location = geometry.location;
                double lat = location.lat;
                double lng = location.lng;
            }

            string url2 = System.Configuration.ConfigurationManager.AppSettings["MapsApi"] + "geocode/json?sensor=true&address=";
            url2 += HttpUtility.UrlEncode(this.txtDestino.Text);
            dynamic results2 = new Uri(url2).GetDynamicJsonObject();
            foreach (dynamic result in results2.results)
            {
                dynamic geometry = result.geometry;
                dynamic location = geometry.location;
                double lat = location.lat;
                double lng = location.lng;
            }

            // Directions are worked out from the current text of the two boxes when bt_Go is
            // pressed, not from the coordinates read above. clearMap removes any route drawn
            // before.
            GMap1.Add(new GDirection
            {
                autoGenerate = false,
                buttonElementId = "bt_Go",
                fromElementId = txtOrigen.ClientID,
                toElementId = txtDestino.ClientID,
                buttonText = "Ir",
                divElementId = "div_directions",
                clearMap = true,
                avoidHighways = false,
                 travelMode = GDirection.GTravelModeEnum.Driving
            }
           

             );
        }

        protected void getRuta_Click(object sender, ImageClickEventArgs e)
        {

                // The text from getRuta is expected to hold five leading characters, the origin, a
                // space, '-', a space and the destination. For example, with "ABCDEMadrid -
                // Toledo" the '-' is at index 12, so the origin is Substring(5, 6) = "Madrid" and
                // the destination is Substring(14) = "Toledo". If there is no '-', IndexOf gives
                // -1, the length goes negative, Substring throws, and the catch leaves the boxes
                // and map unchanged.
                try
                {
                    //Obtenemos el id del viaje con el boton
                    int ruta = Convert.ToInt32(((ImageButton)sender).CommandArgument);
                    //obtenemos la informacion con Destino - Origen
                 string informacion= oServicio.getRuta(ruta);

                 //Extraemos los valores y los mostramos en la pantalla
                 // Con el Indexof '-' sabemos en que posicion esta el separador
                 // y si le restamos 6 obtenemos la cantidad de caracteres que tiene el origen justo antes del '-'
                 string Origen = informacion.Substring(5, informacion.IndexOf("-") - 6);
                 //El destino estara justo hasta el final y con esto de antemano ya sabemos que posicion tiene el '-' 
                 // seria irnos a esa posicion de '-' y sumarle 2 posiciones más
                 string destino = informacion.Substring(informacion.IndexOf("-") + 2);


                 //Mostramos la informacion de Origen y destino
                 tbInicioOculto.Text = Origen;
                 // Both boxes must be filled before cargarMapaRuta, because the directions read
                 // their values through the ClientID of each box.
                 tbDestionOculto.Text = destino;

                    //Cargamos nuevamente el mapa pero en esta caso sobre esa ruta para que la veamos 
                    cargarMapaRuta();


                }
                catch (Exception)
                {
                }
        }

        private void cargarMapaRuta() {
            
            // This uses btn_go2 and the hidden boxes, so it does not clash with the bt_Go
            // directions.
            GMap1.Add(new GDirection
            {
                autoGenerate = false,
                buttonElementId = "btn_go2",
                fromElementId = tbInicioOculto.ClientID,
                toElementId = tbDestionOculto.ClientID,
                divElementId = "div_directions",
                clearMap = true,
                travelMode = GDirection.GTravelModeEnum.Driving

            });
        }
    }
}
