/*
 * Shows the latest position of each coach route as markers on a Telerik RadMap and rebuilds them
 * on each timer tick. Timer1_Tick clears the markers, reads the newest rows from
 * AutocarRutaPosicion straight from the GestBus database, and adds one marker per row. Each
 * marker's tooltip is built from the SOAP service's getDetalleAutocarRuta, and lblConductor is
 * written from the same service for every row.
 */
using GEST_BUS.GestorFlotas;
using GEST_BUS.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI.Map;

namespace GEST_BUS
{
    public partial class AutocarLocatorTelerik : System.Web.UI.Page
    {
        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();
        protected void Page_Load(object sender, EventArgs e)
        {
                   
            if (!Page.IsPostBack)
            {
            }
        }



        protected void Timer1_Tick(object sender, EventArgs e)
        {
            // Cleared before the query, so a swallowed read failure leaves the map with no markers
            // until the next tick.
            RadMap1.MarkersCollection.Clear();
            SqlConnection conDatos = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["GestBus"].ConnectionString);
            try
            {
                // A row is kept when its fecha equals the latest fecha of any route group.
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

                        // Columns are read by ordinal, and latitude and longitude arrive as
                        // strings.
                        oAutocarRutaPosicion.IdAutocarRutaPosicion = miSqlDataReader.GetInt32(0);
                        oAutocarRutaPosicion.IdAutocarRuta = miSqlDataReader.GetInt32(1);
                        oAutocarRutaPosicion.latitud = miSqlDataReader.GetString(2);
                        oAutocarRutaPosicion.longitud = miSqlDataReader.GetString(3);
                        lstAutocarRutaPosicion.Add(oAutocarRutaPosicion);
                    }
                }
                for (int i = 0; i < lstAutocarRutaPosicion.Count(); i++)
                {
                    //AÑADIMOS EL ELEMENTO
                    Telerik.Web.UI.MapMarker marker = new Telerik.Web.UI.MapMarker();
                    //Coordenadas
                    marker.TooltipSettings.Position = Telerik.Web.UI.Map.TooltipPosition.Right;
                    marker.LocationSettings.Latitude = Convert.ToDouble(lstAutocarRutaPosicion[i].latitud);
                    marker.LocationSettings.Longitude = Convert.ToDouble(lstAutocarRutaPosicion[i].longitud);
                    //Efecto
                    marker.TooltipSettings.AnimationSettings.OpenSettings.Effects = "";
                    //Texto en la etiqueta
                    marker.TooltipSettings.Template = detalleAutocarRuta(lstAutocarRutaPosicion[i].IdAutocarRuta);
                    //Añadir marcador a la colección
                    RadMap1.MarkersCollection.Add(marker);

                    // Overwritten on each pass, so after the loop the label holds the detail of
                    // the last row read. This also makes a second service call per row.
                    lblConductor.Text = oServicio.getDetalleAutocarRuta(lstAutocarRutaPosicion[i].IdAutocarRuta).ToString();

                    
                }


            }

            catch { }
            finally
            {
                // Runs even after a swallowed exception, so the connection is always released.
                conDatos.Close();
            }
        }
        public string detalleAutocarRuta(int idAutocarRuta)
        {
            return oServicio.getDetalleAutocarRuta(idAutocarRuta);

        }
        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {

        }
    }
}
