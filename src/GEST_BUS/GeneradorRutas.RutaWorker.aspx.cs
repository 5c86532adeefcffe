/*
 * Looks up the next route to process and stores its points with the distance travelled along the
 * route. btnGenerar_Click asks the proximaRutaWorker stored procedure for a route id and keeps it
 * in the static Global.rutaId. btnSegPuntos_Click reads that id back, so it has to run after
 * btnGenerar_Click, or it works on 0 or on whatever id an earlier click left. It turns each
 * RutaLinea text for the route into positions with GetPuntos and sends each point with its running
 * distance in metres to ADD_PUNTO_LINEA. The static helpers build evenly stepped points between an
 * origin and a destination, and getOrigen and getDestino cut a point list at the point nearest a
 * given position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GEST_BUS.Model;
using System.Data.SqlClient;
using System.Data;
using System.ServiceModel;

namespace GEST_BUS
{
    public partial class GeneradorRutas : System.Web.UI.Page
    {
        #region generar rutaWorker
        /// <summary>
        /// Global.rutaId is static, so the id set here is seen by every request and session of the
        /// application, not only by this page or user.
        /// </summary>
        protected void btnGenerar_Click(object sender, EventArgs e)
        {
            using (SqlConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["GestBus"].ConnectionString))
            {
                SqlCommand sqlCommand = new SqlCommand("proximaRutaWorker", conexion);
                sqlCommand.CommandType = CommandType.StoredProcedure;

                conexion.Open();

                using (SqlDataReader sqlReader = sqlCommand.ExecuteReader())
                {
                    if (sqlReader.Read())
                    {
                        // Only the first column of the first row is used, and it must be an int. When
                        // no row comes back, the value of Global.rutaId is left as it was.
                        Global.rutaId = sqlReader.GetInt32(0);
                    
                    }
                    else
                    {
                        // On this path the page itself shows nothing; only console output is
                        // written.
                        Console.WriteLine("No rows found.");
                    }
                }
            }
        }
        #endregion generar rutaWorker

        #region buscarPosiciones
        /// <summary>
        /// Reads the route's RutaLinea texts, flattens their positions in row order, shows the
        /// longitudes in Label1 and inserts every point after the first with its cumulative
        /// distance.
        /// </summary>
        protected void btnSegPuntos_Click(object sender, EventArgs e)
        {

            using (SqlConnection conexion = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["GestBus"].ConnectionString))
            {
                List<string> puntos = new List<string>();
                List<Puntos> exactpuntos = new List<Puntos>();
                List<Parada> paradas = new List<Parada>();
                string cadena;
            
                conexion.Open();

                // No ORDER BY is given, so segments are joined in whatever order the server
                // returns the rows. Column 2 is read with GetString, so a NULL or non-string value
                // there throws before the try block.
                string sql = "select * from RutaLinea where idRuta=@idRuta";
                SqlCommand cmd = new SqlCommand(sql, conexion);
                cmd.Parameters.AddWithValue("@idRuta", Global.rutaId);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        cadena = reader.GetString(2);
                        puntos.Add(cadena);
                    }
                }

                for (int i = 0; i < puntos.Count; i++)
                {
                    Puntos p = new Puntos();
                    // GetPuntos runs outside the try, so a malformed text throws out of the
                    // handler instead of setting Label2.
                    p.puntos = GetPuntos(puntos[i]);
                    exactpuntos.Add(p);
                }
            
                List<Posicion> posiciones = new List<Posicion>();
                for (int i = 0; i < exactpuntos.Count;i++ )
                {
                    posiciones.AddRange(exactpuntos[i].puntos);
                }
                for (int i = 0; i < posiciones.Count; i++)
                {
                    // Appends to whatever Label1 already holds, one space before each longitude.
                    Label1.Text = Label1.Text + " " + posiciones[i].@long;
                }


                #region insertar puntos en tabla PuntoLinea

                var calc = new DistanceCalculator();

                // Running path length in metres: each leg is measured in kilometres and multiplied
                // by 1000. For legs of 0.2 km and 0.3 km, the stored distances are 200 and then
                // 500.
                double distanciaacumulado = 0;
                try
                {
                    // A route with no RutaLinea rows has no posiciones[0], and shows the error label.
                    var ant = posiciones[0];
                    // Starts at 1, so the first position is only the starting reference and is
                    // never inserted. A route with a single position inserts nothing.
                    for (int i = 1; i < posiciones.Count; i++)
                    {
                        distanciaacumulado = distanciaacumulado + calc.CalcularDistancia(
                       ant.lat,
                       ant.@long,
                       posiciones[i].lat,
                       posiciones[i].@long,
                       DistanceUnit.Kilometers) * 1000;
                        ant = posiciones[i];

                        // Each point gets its own command on the same open connection, with no
                        // transaction, so rows inserted before an error stay in the table.
                        SqlCommand cmd2 = new SqlCommand("ADD_PUNTO_LINEA", conexion);
                        cmd2.CommandType = CommandType.StoredProcedure;

                        cmd2.Parameters.Add("@latitud", SqlDbType.VarChar).Value = posiciones[i].lat;
                        cmd2.Parameters.Add("@longitud", SqlDbType.VarChar).Value = posiciones[i].@long;
                        // The double distance is passed as a VarChar parameter, like the
                        // coordinates.
                        cmd2.Parameters.Add("@distancia", SqlDbType.VarChar).Value = distanciaacumulado;
                        cmd2.Parameters.Add("@RutaId", SqlDbType.Int).Value = Global.rutaId;
                        cmd2.ExecuteNonQuery();
                    }
                }
                catch
                {
                    // Any exception in the loop ends the insertion here, and the only sign of it
                    // is this message.
                    Label2.Text = "ERROR AL INSERTAR LAS POSICIONES!!";
                }

                #endregion



            }
        }

        /// <summary>
        /// Starts from origen and measures waypoint legs in metres. When the total passes metros,
        /// it appends stepped points from PrimerMediaMetrosStyle for the first leg or
        /// MedioMetrosStyle for later legs. It ends with destino and then thins the list with
        /// DeleteEmpty. WayPoints refers to the caller's list and is only read.
        /// </summary>
        static public List<Posicion> fFormatingInputCoordenadas(Posicion origen, Posicion destino, double metros, List<Posicion> puntos)
        {


            List<Posicion> WayPoints = puntos;
            List<Posicion> allPosicionResults = new List<Posicion>();
            allPosicionResults.Add(origen);
            double results = 0;
            var calc = new DistanceCalculator();
            double distancia = 0;
            
            for (int i = 0; i < WayPoints.Count; i++)
            {
                
                if (i == 0)
                {
                    results = results + calc.CalcularDistancia(
                    origen.lat,
                    origen.@long,
                    (WayPoints[i]).lat,
                    (WayPoints[i]).@long,
                    DistanceUnit.Kilometers) * 1000;
                
                    // A first leg exactly equal to metros fails both this test and the < test
                    // below, so no points are added for it.
                    if (results > metros)
                    {
                        // distancia only ever grows; it is the total handed to the helpers, not
                        // the current leg.
                        distancia = distancia + results;
                        allPosicionResults.AddRange(PrimerMediaMetrosStyle(origen, WayPoints[i], metros, distancia));
                    }

                    if (results < metros)
                    {
                        /*
                        * when sum of distance from origin to destination is smaller than metros at the start
                        * needs to do up the second time
                        */
                        var tempArray = new List<Posicion>();
                        tempArray.Add(origen);
                        tempArray.Add(WayPoints[i]);

                        double results2 = 0;
                        // tempArray holds just origen and WayPoints[0], so this loop measures one
                        // leg and results2 equals results. The results2 < metros branch is
                        // therefore taken.
                        for (int t = 0; t < tempArray.Count; t++)
                        {
                            if (t + 1 >= tempArray.Count)
                            {
                                break;
                            }
                            results2 = results2 + calc.CalcularDistancia(
                              tempArray[t].lat,
                              tempArray[t].@long,
                              tempArray[t + 1].lat,
                              tempArray[t + 1].@long,
                              DistanceUnit.Kilometers) * 1000;
                        }

                        if (results2 < metros)
                        {
                            // destino is also added at the end of the method; DeleteEmpty then
                            // drops the first copy because the two latitudes match.
                            allPosicionResults.Add(destino);
                            break;

                        }
                        else if (results2 > metros)
                        {
                            distancia = distancia + results;
                            allPosicionResults.AddRange(PrimerMediaMetrosStyle(origen, WayPoints[i], metros, distancia));
                        }
                    }
                }
                else
                {
                    results = results + calc.CalcularDistancia(
                    (WayPoints[i - 1]).lat,
                    (WayPoints[i - 1]).@long,
                    (WayPoints[i]).lat,
                    (WayPoints[i]).@long,
                    DistanceUnit.Kilometers) * 1000;

                    // With metros 100, a carried total of 60 plus a 70 m leg gives 130, which adds
                    // MedioMetrosStyle points and carries 30 into the next leg.
                    if (results >= metros)
                    {
                        distancia = distancia + results;
                        allPosicionResults.AddRange(MedioMetrosStyle(WayPoints[i - 1], WayPoints[i], metros, distancia));
                        results = results - metros;
                    }

                    // At the last waypoint the loop stops; a remainder below metros first keeps
                    // that waypoint so the path ends on it before destino.
                    if (i + 1 >= WayPoints.Count)
                    {
                        if (results < metros)
                        {
                            /*
                            * the last part
                            */
                            allPosicionResults.Add(WayPoints[i]);
                            break;

                        }
                        break;
                    }
                }

            }
            allPosicionResults.Add(destino);

            DeleteEmpty(allPosicionResults);
            return allPosicionResults;
        }
        /// <summary>
        /// Builds points by offsetting AA's latitude and longitude toward BB by i steps. It keeps
        /// going until metros * i passes 500. For metros 100 that is 6 points (600 &gt; 500), and
        /// any metros above 500 gives one point. A metros of zero or less never ends the loop.
        /// </summary>
        static public List<Posicion> MedioMetrosStyle(Posicion AA, Posicion BB, double metros, double distancia)
        {
            var array = new List<Posicion>();
            var A = AA.lat; //Latitude
            var B = AA.@long; //Longitude

            var P1 = Math.Atan2(B, A);
            var Q1 = Math.Atan2(-B, A);

            // P1 and Q1 come from AA's own coordinates and are shifted by pi when BB's longitude
            // is zero or positive; both divide the offsets below.
            if (BB.@long >= 0)
            {
                P1 = P1 + Math.PI;
                Q1 = Q1 + Math.PI;
            }

            // 6371000 here and 6371 below match Earth's mean radius in metres and kilometres. The
            // 1E+15 factors multiply and then divide, so they cancel apart from rounding.
            var R = 6371000;

            var C = BB.lat;
            var D = BB.@long;

            Posicion posi;
            var bool_big = true;

            for (int i = 1; bool_big; i++)
            {
                posi = new Posicion();
                // As in PrimerMediaMetrosStyle, the offsets are added to the origin A and B, so these
                // values are positions on the leg.
                posi.lat = (Math.Atan2((C - A), A) / Q1 * (-180d * 1E+15 * distancia / 1E+15 / 1000 / 6371 / R) * i) + A;
                // The step uses distancia, not metros, and grows linearly with i, so the points
                // lie at equal lat/long offsets from AA.
                posi.@long = (Math.Atan2((D - B), D) / P1 * (-180 * 1E+15 * distancia / 1E+15 / 1000 / 6371 / R) * i) + B;
                array.Add(posi);

                if ((metros * i) > 500)
                {
                    bool_big = false;
                }

            }

            return array;
        }
        /// <summary>
        /// Adds a point every metros along AA toward BB while metros * i stays within distancia.
        /// The first i past distancia adds one last point scaled by big and stops. For distancia
        /// 350 and metros 100, i = 1 to 3 are regular points and i = 4 (400 &gt; 350) adds the
        /// final point with big 0.5, giving 4 points. A metros of zero or less with a positive
        /// distancia never stops.
        /// </summary>
        static public List<Posicion> PrimerMediaMetrosStyle(Posicion AA, Posicion BB, double metros, double distancia)
        {
            List<Posicion> array = new List<Posicion>();
            double A = AA.lat; //latitude
            double B = AA.@long; //longitude

            double P1 = Math.Atan2(B, A);
            double Q1 = Math.Atan2(-B, A);

            if (BB.@long >= 0)
            {
                P1 = P1 + Math.PI;
                Q1 = Q1 + Math.PI;
            }




            double R = 6371000;

            //其他点经纬度
            double C = BB.lat;
            double D = BB.@long;
            Posicion posi;

            // big is the part of distancia beyond the first metros, divided by 500; for 350 and
            // 100 it is 0.5.
            double big = (distancia - metros) / 500;

            bool bool_big = true;

            for (int i = 1; bool_big; i++)
            {

                if ((metros * i) > (distancia))
                {
                    posi = new Posicion();
                    posi.lat = ((Math.Atan2((C - A), A) / Q1) * (-180d * 1E+15 * big / 1E+15 / 1000 / 6371 / R) * i) + A;
                    posi.@long = ((Math.Atan2((D - B), D) / P1) * (-180 * 1E+15 * big / 1E+15 / 1000 / 6371 / R) * i) + B;
                    array.Add(posi);

                    break;
                }

                posi = new Posicion();

                posi.lat = ((Math.Atan2((C - A), A) / Q1) * (-180d * 1E+15 * metros / 1E+15 / 1000 / 6371 / R) * i) + A;
                posi.@long = ((Math.Atan2((D - B), D) / P1) * (-180 * 1E+15 * metros / 1E+15 / 1000 / 6371 / R) * i) + B;
                array.Add(posi);

            }

            return array;
        }
        static public void DeleteEmpty(List<Posicion> coordenadas)
        {
            List<Posicion> new_coordenadas = new List<Posicion>();

            // Drops each point whose latitude equals the next point's latitude. The last point has
            // no next one and is always kept.
            for (int i = 0; i < coordenadas.Count - 1; i++)
            {
                if ((coordenadas[i]).lat != (coordenadas[i + 1]).lat)
                {
                    new_coordenadas.Add(coordenadas[i]);
                }

            }
            if (coordenadas.Count > 0)
            {
                new_coordenadas.Add(coordenadas[coordenadas.Count - 1]);
            }

            // Only an empty input reaches this, since any other list keeps its last point; that
            // list is then left untouched.
            if (new_coordenadas.Count == 0)
            {
                new_coordenadas = coordenadas;
            }

            // The caller's list itself is left with the kept points.
            if (new_coordenadas != coordenadas)
            {
                coordenadas.Clear();
                coordenadas.AddRange(new_coordenadas);
            }

        }
        /// <summary>
        /// URL-encodes both coordinates and joins them with "%2C", the encoded comma, between fixed
        /// text. For example, "40.4" and "-3.7" give "3e1s40.4%2C-3.7!7m1!1s&amp;x".
        /// </summary>
        static public string formatarTiempoEspacial(string latitud, string longitud)
        {
            return "3e1s" + HttpUtility.UrlEncode(latitud) + "%2C" + HttpUtility.UrlEncode(longitud) + "!7m1!1s&x";
        }
        #endregion buscarPosiciones

        /// <summary>
        /// Strips "&lt;/Pair&gt;" and "&lt;Point&gt;", splits on single spaces and splits each
        /// piece on ';'. The part after the first ';' goes first to the Posicion constructor and
        /// the part before it goes second. A piece with no ';', including the empty piece that a
        /// double or trailing space produces, throws IndexOutOfRangeException.
        /// </summary>
        public List<Posicion> GetPuntos(string cadena)
        {

            cadena = cadena.Replace("</Pair>","");
            cadena = cadena.Replace("<Point>", "");

            List<Posicion> posiciones = new List<Posicion>();

            string[] TROZO;
            char DELIMITADORES = ' ';
            TROZO = cadena.Split(DELIMITADORES); //Guardamos las coordenadas de cada punto

            for (int i = 0; i < TROZO.Length; i++)
            { 
                Posicion p = new Posicion(TROZO[i].Split(';')[1], TROZO[i].Split(';')[0]);
                posiciones.Add(p);
            }
            return posiciones;
        
        }

        /// <summary>
        /// Returns the points from the start up to and including the one nearest origen. A tie
        /// keeps the earlier point because the test is strict. For distances 5, 2 and 3 it returns
        /// the first two points; an empty input gives an empty list.
        /// </summary>
        public List<Posicion> getOrigen(List<Posicion> puntos,Posicion origen)
        {
            // Starts far above any distance on Earth in kilometres, so the first finite distance
            // sets the first prefix.
            double distmenor = 9999999999999999;
            List<Posicion> primerPuntos = new List<Posicion>();
            for (int i = 0; i < puntos.Count; i++ )
            {
                var distnew = new DistanceCalculator().CalcularDistancia(puntos[i].lat, puntos[i].@long, origen.lat, origen.@long, DistanceUnit.Kilometers);
                if (distnew < distmenor)
                {
                    primerPuntos.Clear();
                
                    primerPuntos.AddRange(puntos.GetRange(0, i + 1));
                    distmenor = distnew;
                }
            }
            return primerPuntos;

        }
        /// <summary>
        /// Same prefix search as getOrigen, measured against destino.
        /// </summary>
        public List<Posicion> getDestino(List<Posicion> puntos, Posicion destino)
        {
            double distmenor = 9999999999999999;
            List<Posicion> primerPuntos = new List<Posicion>();
            for (int i = 0; i < puntos.Count; i++)
            {
                var distnew = new DistanceCalculator().CalcularDistancia(puntos[i].lat, puntos[i].@long, destino.lat, destino.@long, DistanceUnit.Kilometers);
                if (distnew < distmenor)
                {
                    primerPuntos.Clear();

                    primerPuntos.AddRange(puntos.GetRange(0, i + 1));
                    distmenor = distnew;
                }
            }
            return primerPuntos; 
        }
    }
}
