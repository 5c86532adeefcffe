/*
 * Shows the fleet overview page. On the first request only, it fills the user, route, coach and
 * passenger grids from the GestorFlotas SOAP service; postbacks skip these calls. On each Timer1
 * tick it reads the newest stored position of each coach route from the database. It then redraws
 * GMap1 with one bus icon marker per position row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Telerik.Web.UI;
using System.Linq;
using GEST_BUS;
using GEST_BUS.GestorFlotas;
using GEST_BUS.Model;
using System.Collections.Generic;
using Subgurim.Controles;
    

namespace GEST_BUS
{
    public partial class Index : System.Web.UI.Page
    {
        /// <summary>
        /// ASP.NET builds a new page object for each request, so a new client is created for every
        /// request, including timer postbacks.
        /// </summary>
        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!this.Page.IsPostBack){
                gridUsuarios.DataSource = oServicio.LstUsuarios();
                gridUsuarios.DataBind();

                gridRutas.DataSource = oServicio.LstRuta();
                gridRutas.DataBind();

                gridAutocares.DataSource = oServicio.LstAutocarExtend();
                gridAutocares.DataBind();

                gridPasajeros.DataSource = oServicio.LstPasajeros();
                gridPasajeros.DataBind();


            }
        }

        #region posiciones de autocares en el mapa
        protected void Timer1_Tick(object sender, EventArgs e)
        {
            SqlConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["GestBus"].ConnectionString);
            try
            {
                // The subquery finds each IdAutocarRuta's newest fecha. The IN then keeps any row
                // whose fecha equals one of those values, so a route can return extra rows when
                // another route's newest time matches an older row of its own.
                string sql = "select * from AutocarRutaPosicion where fecha in(select max(fecha) from AutocarRutaPosicion group by IdAutocarRuta)";
                SqlCommand cmd = new SqlCommand(sql, conexion);
                conexion.Open();

                List<AutocarRutaPosicion> posiciones = new List<AutocarRutaPosicion>();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        AutocarRutaPosicion posicion = new AutocarRutaPosicion();
                        // Columns are read by position: ids are ints at 0 and 1, and latitude and
                        // longitude are strings at 2 and 3.
                        posicion.IdAutocarRutaPosicion = reader.GetInt32(0);
                        posicion.IdAutocarRuta = reader.GetInt32(1);
                        posicion.latitud = reader.GetString(2);
                        posicion.longitud = reader.GetString(3);
                        posiciones.Add(posicion);
                    }
                }

                // Clears the earlier markers so each tick shows only the positions just read.
                GMap1.reset();
                for (int i = 0; i < posiciones.Count(); i++)
                {
                    GLatLng punto = new GLatLng(Convert.ToDouble(posiciones[i].latitud), Convert.ToDouble(posiciones[i].longitud));

                    GIcon icono = new GIcon();
                    icono.image = "img/busmap.png";
                    icono.iconSize = new GSize(40, 40);

                    GMarkerOptions opciones = new GMarkerOptions();
                    opciones.clickable = true;
                    opciones.icon = icono;

                    GMarker marcador = new GMarker(punto, opciones);
                    GMap1.Add(marcador);
                }
            }
            catch
            {
            }
            finally
            {
                // Closes the connection whether the query succeeded or not.
                conexion.Close();
            }
        }
        #endregion

    }
}
