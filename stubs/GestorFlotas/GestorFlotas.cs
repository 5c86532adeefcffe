// Stand-in for the GestorFlotas SOAP service (the fleet back end): an ASMX service with the contract's
// namespace and SOAP actions, on the SQLite file named by GESTBUS_DB. Only the operations that the
// GEST_BUS pages call; values reach SQLite as parameters. Dates travel as text in the server's culture.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web.Services;
using Mono.Data.Sqlite;

namespace GestorFlotasStub
{
    [WebService(Namespace = "http://203.0.113.10:5551")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class GestorFlotas : WebService
    {
        private const string Iso = "yyyy-MM-dd HH:mm:ss";

        private static SqliteConnection Abrir()
        {
            SqliteConnection con = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("GESTBUS_DB"));
            con.Open();
            return con;
        }

        private static SqliteCommand Comando(SqliteConnection con, string sql, object[] valores)
        {
            SqliteCommand cmd = new SqliteCommand(sql, con);
            for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
            return cmd;
        }

        private static int Ejecutar(string sql, params object[] valores)
        {
            using (SqliteConnection con = Abrir())
                return Comando(con, sql, valores).ExecuteNonQuery();
        }

        private static object Valor(string sql, params object[] valores)
        {
            using (SqliteConnection con = Abrir())
                return Comando(con, sql, valores).ExecuteScalar();
        }

        private static DataTable Tabla(string nombre, string sql, params object[] valores)
        {
            DataTable tabla = new DataTable(nombre);
            using (SqliteConnection con = Abrir())
            using (IDataReader reader = Comando(con, sql, valores).ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++) tabla.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                while (reader.Read())
                {
                    object[] fila = new object[reader.FieldCount];
                    reader.GetValues(fila);
                    tabla.Rows.Add(fila);
                }
            }
            return tabla;
        }

        /// <summary>The first row's columns, NULL as empty text.</summary>
        private static object[] Fila(string sql, params object[] valores)
        {
            DataTable tabla = Tabla("Fila", sql, valores);
            if (tabla.Rows.Count == 0) return new object[0];
            object[] fila = tabla.Rows[0].ItemArray;
            for (int i = 0; i < fila.Length; i++) if (fila[i] is DBNull) fila[i] = "";
            return fila;
        }

        private static string Fecha(string texto)
        {
            return Fecha(DateTime.Parse(texto, CultureInfo.CurrentCulture));
        }

        private static string Fecha(DateTime fecha)
        {
            return fecha.ToString(Iso, CultureInfo.InvariantCulture);
        }

        private static string Patron(string texto)
        {
            return "%" + texto + "%";
        }

        // ---- Usuarios ----

        [WebMethod]
        public int LoginUsuarios(string email, string password)
        {
            object id = Valor("SELECT IdUsuario FROM Usuario WHERE Email = @p0 AND Password = @p1", email, password);
            return id == null ? -1 : Convert.ToInt32(id);
        }

        /// <summary>[0] id, [1] name … [13] Facebook, [14] the admin flag as a bool.</summary>
        [WebMethod]
        public object[] Get_Usuario(int IdUsuario)
        {
            object[] fila = Fila("SELECT IdUsuario, Nombre, NIF, Pais, Provincia, Localidad, CP, Direccion, TelefonoFijo, TelefonoMovil, Email, Password, Twitter, Facebook, Admin FROM Usuario WHERE IdUsuario = @p0", IdUsuario);
            if (fila.Length > 0)
            {
                fila[0] = Convert.ToInt32(fila[0]);
                fila[14] = Convert.ToInt64(fila[14]) != 0;
            }
            return fila;
        }

        private const string Usuarios = "SELECT IdUsuario, Nombre, NIF, Localidad, Email, TelefonoMovil FROM Usuario";

        [WebMethod]
        public DataTable LstUsuarios()
        {
            return Tabla("Usuarios", Usuarios + " ORDER BY IdUsuario");
        }

        [WebMethod]
        public DataTable SearchUsuarios(string cSearch)
        {
            return Tabla("Usuarios", Usuarios + " WHERE Nombre LIKE @p0 OR NIF LIKE @p0 OR Localidad LIKE @p0 OR Email LIKE @p0 ORDER BY IdUsuario", Patron(cSearch));
        }

        [WebMethod]
        public bool insertarUsuario(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook)
        {
            return Ejecutar("INSERT INTO Usuario (FechaAlta, Nombre, NIF, Pais, Provincia, Localidad, CP, Direccion, TelefonoFijo, TelefonoMovil, Email, Password, Twitter, Facebook) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13)",
                Fecha(fechaAlta), nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, password, twitter, facebook) == 1;
        }

        [WebMethod]
        public bool modificarUsuario(string fechaAlta, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, string password, string twitter, string facebook, int idUsuario)
        {
            return Ejecutar("UPDATE Usuario SET Nombre = @p1, NIF = @p2, Pais = @p3, Provincia = @p4, Localidad = @p5, CP = @p6, Direccion = @p7, TelefonoFijo = @p8, TelefonoMovil = @p9, Email = @p10, Password = @p11, Twitter = @p12, Facebook = @p13 WHERE IdUsuario = @p14",
                Fecha(fechaAlta), nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, password, twitter, facebook, idUsuario) == 1;
        }

        [WebMethod]
        public bool eliminarUsuario(int idUsuario)
        {
            return Ejecutar("DELETE FROM Usuario WHERE IdUsuario = @p0", idUsuario) == 1;
        }

        // ---- Pasajeros ----

        private const string Pasajeros = "SELECT IdPasajero, Nombre, NIF, Localidad, Email, TelefonoMovil FROM Pasajero";

        [WebMethod]
        public DataTable LstPasajeros()
        {
            return Tabla("Pasajeros", Pasajeros + " ORDER BY IdPasajero");
        }

        [WebMethod]
        public DataTable SearchPasajeros(string cSearch)
        {
            return Tabla("Pasajeros", Pasajeros + " WHERE Nombre LIKE @p0 OR NIF LIKE @p0 OR Localidad LIKE @p0 OR Email LIKE @p0 ORDER BY IdPasajero", Patron(cSearch));
        }

        /// <summary>[0] the birth date as a DateTime, [1] name … [10] email.</summary>
        [WebMethod]
        public object[] Get_Pasajero(int idPasajero)
        {
            return Fila("SELECT FechaNacimiento, Nombre, NIF, Pais, Provincia, Localidad, CP, Direccion, TelefonoFijo, TelefonoMovil, Email FROM Pasajero WHERE IdPasajero = @p0", idPasajero);
        }

        [WebMethod]
        public bool insertarPasajero(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email)
        {
            return Ejecutar("INSERT INTO Pasajero (FechaAlta, FechaNacimiento, Nombre, NIF, Pais, Provincia, Localidad, CP, Direccion, TelefonoFijo, TelefonoMovil, Email) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                Fecha(fechaAlta), Fecha(fechaNacimiento), nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email) == 1;
        }

        [WebMethod]
        public bool modificarPasajero(string fechaAlta, string fechaNacimiento, string nombre, string nif, string pais, string provincia, string localidad, string cp, string direccion, string telefonoFijo, string telefonoMovil, string email, int idPasajero)
        {
            return Ejecutar("UPDATE Pasajero SET FechaNacimiento = @p1, Nombre = @p2, NIF = @p3, Pais = @p4, Provincia = @p5, Localidad = @p6, CP = @p7, Direccion = @p8, TelefonoFijo = @p9, TelefonoMovil = @p10, Email = @p11 WHERE IdPasajero = @p12",
                Fecha(fechaAlta), Fecha(fechaNacimiento), nombre, nif, pais, provincia, localidad, cp, direccion, telefonoFijo, telefonoMovil, email, idPasajero) == 1;
        }

        [WebMethod]
        public bool eliminarPasajero(int idPasajero)
        {
            return Ejecutar("DELETE FROM Pasajero WHERE IdPasajero = @p0", idPasajero) == 1;
        }

        [WebMethod]
        public bool insertarPasajero_RutaAutocar(int idPasajero, int idAutocarRuta)
        {
            return Ejecutar("INSERT INTO PasajeroAutocarRuta (IdPasajero, IdAutocarRuta) VALUES (@p0, @p1)", idPasajero, idAutocarRuta) == 1;
        }

        // ---- Autocares ----

        private const string AutocaresExtend = "SELECT a.IdAutocar, a.Matricula, m.Nombre AS Marca, a.Modelo, a.NumPolizaSeguro, a.Aseguradora FROM Autocar a LEFT JOIN Marca m ON m.IdMarca = a.IdMarca";

        [WebMethod]
        public DataTable LstAutocarExtend()
        {
            return Tabla("Autocares", AutocaresExtend + " ORDER BY a.IdAutocar");
        }

        [WebMethod]
        public DataTable SearchAutocar(string pSearch)
        {
            return Tabla("Autocares", AutocaresExtend + " WHERE a.Matricula LIKE @p0 OR m.Nombre LIKE @p0 OR a.Modelo LIKE @p0 OR a.Aseguradora LIKE @p0 ORDER BY a.IdAutocar", Patron(pSearch));
        }

        [WebMethod]
        public DataTable LstAutocar()
        {
            return Tabla("Autocares", "SELECT a.IdAutocar, a.Matricula || ' ' || IFNULL(m.Nombre, '') || ' ' || a.Modelo AS Nombre FROM Autocar a LEFT JOIN Marca m ON m.IdMarca = a.IdMarca ORDER BY a.IdAutocar");
        }

        [WebMethod]
        public DataTable LstMarcas()
        {
            return Tabla("Marcas", "SELECT IdMarca, Nombre FROM Marca ORDER BY Nombre");
        }

        /// <summary>[0] plate, [1] make, [2] model, [3] policy number, [4] insurer.</summary>
        [WebMethod]
        public object[] Get_Autocar(int id)
        {
            return Fila("SELECT a.Matricula, m.Nombre, a.Modelo, a.NumPolizaSeguro, a.Aseguradora FROM Autocar a LEFT JOIN Marca m ON m.IdMarca = a.IdMarca WHERE a.IdAutocar = @p0", id);
        }

        [WebMethod]
        public bool insertarAutocar(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora)
        {
            return Ejecutar("INSERT INTO Autocar (FechaAlta, Matricula, IdMarca, Modelo, NumPolizaSeguro, Aseguradora) VALUES (@p0, @p1, (SELECT IdMarca FROM Marca WHERE Nombre = @p2), @p3, @p4, @p5)",
                Fecha(fechaAlta), matricula, marca, modelo, numPolizaSegura, aseguradora) == 1;
        }

        [WebMethod]
        public bool modificarAutocar(string fechaAlta, string matricula, string marca, string modelo, string numPolizaSegura, string aseguradora, int idAutocar)
        {
            return Ejecutar("UPDATE Autocar SET Matricula = @p1, IdMarca = (SELECT IdMarca FROM Marca WHERE Nombre = @p2), Modelo = @p3, NumPolizaSeguro = @p4, Aseguradora = @p5 WHERE IdAutocar = @p6",
                Fecha(fechaAlta), matricula, marca, modelo, numPolizaSegura, aseguradora, idAutocar) == 1;
        }

        [WebMethod]
        public bool eliminarAutocar(int idAutocar)
        {
            return Ejecutar("DELETE FROM Autocar WHERE IdAutocar = @p0", idAutocar) == 1;
        }

        // ---- Rutas ----

        [WebMethod]
        public DataTable LstRuta()
        {
            return Tabla("Rutas", "SELECT IdRuta, Nombre FROM Ruta ORDER BY IdRuta");
        }

        [WebMethod]
        public string getRuta(int idRuta)
        {
            return Convert.ToString(Valor("SELECT Nombre FROM Ruta WHERE IdRuta = @p0", idRuta));
        }

        /// <summary>Returns the new route's id.</summary>
        [WebMethod]
        public int insertarRuta(string nombre)
        {
            return Convert.ToInt32(Valor("INSERT INTO Ruta (Nombre) VALUES (@p0); SELECT last_insert_rowid();", nombre));
        }

        [WebMethod]
        public bool insertarPuntoPaso(int idRuta, string latitud, string longitud)
        {
            return Ejecutar("INSERT INTO PuntoPaso (IdRuta, Latitud, Longitud) VALUES (@p0, @p1, @p2)", idRuta, latitud, longitud) == 1;
        }

        // ---- Autocar-Ruta ----

        private const string Detalle = "a.Matricula || ' ' || IFNULL(m.Nombre, '') || ' ' || a.Modelo";
        private const string Uniones = " LEFT JOIN Autocar a ON a.IdAutocar = ar.IdAutocar LEFT JOIN Marca m ON m.IdMarca = a.IdMarca LEFT JOIN Ruta r ON r.IdRuta = ar.IdRuta LEFT JOIN Usuario u ON u.IdUsuario = ar.IdUsuario";
        private const string AutocarRutas = " FROM AutocarRuta ar" + Uniones;

        /// <summary>Nombre says date, coach and route.</summary>
        [WebMethod]
        public DataTable LstAutocarRuta()
        {
            return Tabla("AutocarRutas", "SELECT ar.IdAutocarRuta, substr(ar.Fecha, 1, 16) || ' · ' || " + Detalle + " || ' · ' || r.Nombre AS Nombre, u.Nombre AS Conductor" + AutocarRutas + " ORDER BY ar.Fecha, ar.IdAutocarRuta");
        }

        /// <summary>[0] the date as a DateTime, [1] IdAutocar, [2] IdRuta, [3] IdUsuario.</summary>
        [WebMethod]
        public object[] Get_AutocarRuta(int id)
        {
            object[] fila = Fila("SELECT Fecha, IdAutocar, IdRuta, IdUsuario FROM AutocarRuta WHERE IdAutocarRuta = @p0", id);
            for (int i = 1; i < fila.Length; i++) fila[i] = Convert.ToInt32(fila[i]);
            return fila;
        }

        [WebMethod]
        public bool insertarAutocarRuta(string fecha, int idAutocar, int idRuta, int idUsuario)
        {
            return Ejecutar("INSERT INTO AutocarRuta (Fecha, IdAutocar, IdRuta, IdUsuario) VALUES (@p0, @p1, @p2, @p3)", Fecha(fecha), idAutocar, idRuta, idUsuario) == 1;
        }

        [WebMethod]
        public bool modificarAutocarRuta(string fecha, int idAutocar, int idRuta, int idUsuario, int idAutocarRuta)
        {
            return Ejecutar("UPDATE AutocarRuta SET Fecha = @p0, IdAutocar = @p1, IdRuta = @p2, IdUsuario = @p3 WHERE IdAutocarRuta = @p4", Fecha(fecha), idAutocar, idRuta, idUsuario, idAutocarRuta) == 1;
        }

        [WebMethod]
        public bool eliminarAutocarRuta(int idAutocarRuta)
        {
            return Ejecutar("DELETE FROM AutocarRuta WHERE IdAutocarRuta = @p0", idAutocarRuta) == 1;
        }

        /// <summary>What a map shows for a coach-route: coach, route, driver and date.</summary>
        [WebMethod]
        public string getDetalleAutocarRuta(int idAutocarRuta)
        {
            return Convert.ToString(Valor("SELECT 'Autocar: ' || " + Detalle + " || ' · Ruta: ' || r.Nombre || ' · Conductor: ' || u.Nombre || ' · Fecha: ' || ar.Fecha" + AutocarRutas + " WHERE ar.IdAutocarRuta = @p0", idAutocarRuta));
        }

        /// <summary>The coaches' events, newest first.</summary>
        [WebMethod]
        public DataTable getEventosAutocarRuta()
        {
            return Tabla("Eventos", "SELECT e.IdEventoAutocarRuta, e.Fecha || ' · ' || " + Detalle + " || ' · ' || r.Nombre || ' · ' || e.Estado AS Evento FROM EventoAutocarRuta e LEFT JOIN AutocarRuta ar ON ar.IdAutocarRuta = e.IdAutocarRuta"
                + Uniones + " ORDER BY e.Fecha DESC, e.IdEventoAutocarRuta DESC");
        }

        // ---- Agenda ----

        [WebMethod]
        public bool insertarEventoAgenda(int idUsuario, string titulo, string descripcion, DateTime inicio, DateTime fin, string color)
        {
            return Ejecutar("INSERT INTO Agenda (IdUsuario, Asunto, Comentarios, Comienza, Acaba, Color) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", idUsuario, titulo, descripcion, Fecha(inicio), Fecha(fin), color) == 1;
        }

        [WebMethod]
        public DataTable leerEventosAgenda(int idUsuario)
        {
            return Tabla("Agenda", "SELECT IdAgenda, Asunto, Comentarios, Comienza, Acaba FROM Agenda WHERE IdUsuario = @p0 ORDER BY Comienza", idUsuario);
        }

        [WebMethod]
        public string[] leerColorEventosAgenda(int idAgenda)
        {
            return new[] { Convert.ToString(Valor("SELECT Color FROM Agenda WHERE IdAgenda = @p0", idAgenda)) };
        }

        [WebMethod]
        public bool modificarEventoAgenda(int idAgenda, string titulo, string descripcion, DateTime inicio, DateTime fin, string color)
        {
            return Ejecutar("UPDATE Agenda SET Asunto = @p1, Comentarios = @p2, Comienza = @p3, Acaba = @p4, Color = @p5 WHERE IdAgenda = @p0", idAgenda, titulo, descripcion, Fecha(inicio), Fecha(fin), color) == 1;
        }

        [WebMethod]
        public bool eliminarEventoAgenda(int idAgenda)
        {
            return Ejecutar("DELETE FROM Agenda WHERE IdAgenda = @p0", idAgenda) == 1;
        }
    }
}
