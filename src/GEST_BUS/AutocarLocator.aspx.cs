/*
 * Draws the latest known position of each coach route on a Subgurim GMap and rebuilds it on each
 * timer tick. Timer1_Tick reads positions straight from the GestBus database and resets the map.
 * For each position it then adds a bus-icon marker with an info window whose HTML comes from the
 * SOAP service's getDetalleAutocarRuta. Page_Load only adds the map's UI control, on the first
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Subgurim.Controles;
using GEST_BUS.GestorFlotas;
using System.Data.SqlClient;
using GEST_BUS.Model;


namespace GEST_BUS
{
    public partial class AutocarLocator : System.Web.UI.Page
    {


        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                GMap1.Add(new GMapUI());
                GMapUIOptions UIOpciones = new GMapUIOptions();
                UIOpciones.maptypes_hybrid = false;
                UIOpciones.keyboard = false;
                UIOpciones.maptypes_physical = false;
                UIOpciones.zoom_scrollwheel = false;

            }
        }

        protected void Timer1_Tick(object sender, EventArgs e)
        {
            // The connection is opened inside the try and closed in finally, so it is released
            // even when reading or drawing fails.
            SqlConnection conDatos = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["GestBus"].ConnectionString);
            try
            {
                // A row is kept when its fecha equals the maximum fecha of any IdAutocarRuta
                // group. That normally gives one row per route, but a row whose fecha matches
                // another route's maximum is kept too.
                string sentencia = "select * from AutocarRutaPosicion where fecha in(select max(fecha) from AutocarRutaPosicion group by IdAutocarRuta)";
                SqlCommand miSqlCommand = new SqlCommand(sentencia, conDatos);
                conDatos.Open();
                List<AutocarRutaPosicion> lstAutocarRutaPosicion = new List<AutocarRutaPosicion>();
                using (SqlDataReader miSqlDataReader = miSqlCommand.ExecuteReader())
                {
                    while (miSqlDataReader.Read())
                    {
                        // coger una fila de la tabla
                        AutocarRutaPosicion oAutocarRutaPosicion = new AutocarRutaPosicion();

                        // Columns are read by ordinal, so the table's first four columns must be
                        // id, route id, latitude and longitude in that order, with the coordinates
                        // stored as text.
                        oAutocarRutaPosicion.IdAutocarRutaPosicion = miSqlDataReader.GetInt32(0);
                        oAutocarRutaPosicion.IdAutocarRuta = miSqlDataReader.GetInt32(1);
                        oAutocarRutaPosicion.latitud = miSqlDataReader.GetString(2);
                        oAutocarRutaPosicion.longitud = miSqlDataReader.GetString(3);
                        lstAutocarRutaPosicion.Add(oAutocarRutaPosicion);

                    }
                }

                // Clearing first stops markers from earlier ticks from piling up.
                GMap1.reset();

                // Coordinates are parsed with the server's current culture, so the stored decimal
                // separator must match it; otherwise the value is misread or the parse throws.
                for (int i = 0; i < lstAutocarRutaPosicion.Count(); i++)
                {
                    // Creamos un GLatLng con determinadas coordenadas
                    GLatLng thisPlace = new GLatLng(Convert.ToDouble(lstAutocarRutaPosicion[i].latitud), Convert.ToDouble(lstAutocarRutaPosicion[i].longitud));
                    // Creamos el icono que sustituirá al estándar
                    GIcon icon = new GIcon();
                    icon.image = "img/busmap.png";
                    icon.iconSize = new GSize(40, 40);
                    // Añadimos el marcador para esas coordenadas
                    GMarkerOptions markerOption = new GMarkerOptions();
                    markerOption.clickable = true;
                    markerOption.icon = icon;
                    GMarker marker = new GMarker(thisPlace, markerOption);

                    // Creamos la ventana de información con el marcador y con el texto que aparecerá
                    GInfoWindowOptions infoOpts = new GInfoWindowOptions();
               
                    // Costs one service call per marker to build the info window content.
                    GInfoWindow myInfoWindow = new GInfoWindow(marker, detalleAutocarRuta(lstAutocarRutaPosicion[i].IdAutocarRuta), infoOpts);
                    GMap1.Add(myInfoWindow);
                    // Añadimos el marcador al mapa
                    GMap1.Add(marker);
                    // Adds a panel holding a new GMap control to Panel1 for every marker drawn.
                    addDiv();
                }

            }
            catch { }
            finally
            {
                conDatos.Close();
            }


        }

        private void addDiv()
        {

            Panel miDiv = new Panel();
            GMap gm = new GMap();
            miDiv.Controls.Add(gm);
            Panel1.Controls.Add(miDiv);
        }

        public string detalleAutocarRuta(int idAutocarRuta)
        {


            return oServicio.getDetalleAutocarRuta(idAutocarRuta);

        }
        protected string GMap1_MarkerClick(object s, GAjaxServerEventArgs e)
        {
            // Returns null for marker clicks; each info window is attached when its marker is
            // created in Timer1_Tick.
            return null;
        }
    }
}
