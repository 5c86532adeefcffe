// Stand-in for the SQL Server database GestBus: a small TDS listener on 127.0.0.1 that runs the
// statements it gets on the fleet SQLite file named by GESTBUS_DB. It answers PRELOGIN without
// encryption, LOGIN7, SQL batches, and RPCs for sp_executesql and for stored procedures, whose SQL
// stands in the table Procedimiento. Integer columns go out as INT4, everything else as NVARCHAR.
// Usage: SqlServer.exe PORT
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            while (true)
            {
                TcpClient cliente = listener.AcceptTcpClient();
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        private static void Atender(TcpClient cliente)
        {
            using (cliente)
            using (NetworkStream red = cliente.GetStream())
            using (SqliteConnection db = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("GESTBUS_DB")))
            {
                db.Open();
                try
                {
                    byte tipo;
                    byte[] mensaje;
                    while ((mensaje = Leer(red, out tipo)) != null)
                    {
                        MemoryStream respuesta = new MemoryStream();
                        try
                        {
                            if (tipo == 0x12) PreLogin(respuesta);
                            else if (tipo == 0x10) LoginAck(respuesta);
                            else if (tipo == 0x01) Ejecutar(db, Encoding.Unicode.GetString(mensaje, Cabeceras(mensaje), mensaje.Length - Cabeceras(mensaje)), new Dictionary<string, object>(), respuesta, false);
                            else if (tipo == 0x03) Rpc(db, mensaje, respuesta);
                            else Done(respuesta, 0xFD, 0, 0);
                        }
                        catch (Exception ex)
                        {
                            respuesta.SetLength(0);
                            Error(respuesta, ex.Message);
                        }
                        Enviar(red, respuesta.ToArray());
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // ---- Packets ----

        private static byte[] Leer(Stream red, out byte tipo)
        {
            MemoryStream mensaje = new MemoryStream();
            byte[] cabecera = new byte[8];
            tipo = 0;
            while (true)
            {
                if (!LeerTodo(red, cabecera)) return null;
                tipo = cabecera[0];
                byte[] datos = new byte[((cabecera[2] << 8) | cabecera[3]) - 8];
                if (!LeerTodo(red, datos)) return null;
                mensaje.Write(datos, 0, datos.Length);
                if ((cabecera[1] & 0x01) != 0) return mensaje.ToArray();
            }
        }

        private static bool LeerTodo(Stream red, byte[] buffer)
        {
            for (int leidos = 0, n; leidos < buffer.Length; leidos += n)
                if ((n = red.Read(buffer, leidos, buffer.Length - leidos)) == 0) return false;
            return true;
        }

        private static void Enviar(Stream red, byte[] datos)
        {
            const int maximo = 4096 - 8;
            byte paquete = 1;
            for (int desde = 0; desde < datos.Length || desde == 0; desde += maximo)
            {
                int n = Math.Min(maximo, datos.Length - desde);
                bool ultimo = desde + n >= datos.Length;
                byte[] cabecera = { 0x04, (byte)(ultimo ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, paquete++, 0 };
                red.Write(cabecera, 0, 8);
                red.Write(datos, desde, n);
                if (ultimo) break;
            }
        }

        /// <summary>Length of the ALL_HEADERS block that starts SQL batches and RPCs.</summary>
        private static int Cabeceras(byte[] mensaje)
        {
            return mensaje.Length >= 4 ? BitConverter.ToInt32(mensaje, 0) : 0;
        }

        // ---- Login ----

        private static void PreLogin(MemoryStream r)
        {
            // Options VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, then their data.
            byte[][] datos = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int desplazamiento = datos.Length * 5 + 1;
            for (int i = 0; i < datos.Length; i++)
            {
                r.WriteByte((byte)i);
                r.WriteByte((byte)(desplazamiento >> 8)); r.WriteByte((byte)desplazamiento);
                r.WriteByte(0); r.WriteByte((byte)datos[i].Length);
                desplazamiento += datos[i].Length;
            }
            r.WriteByte(0xFF);
            foreach (byte[] d in datos) r.Write(d, 0, d.Length);
        }

        /// <summary>SQL_Latin1_General_CP1_CI_AS.</summary>
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        /// <summary>
        /// Any LOGIN7 gets this LOGINACK without its user name or password being read, whereas SQL
        /// Server checks them and can refuse the login.
        /// </summary>
        private static void LoginAck(MemoryStream r)
        {
            byte[] nombre = Encoding.Unicode.GetBytes("GestBus");
            r.WriteByte(0xAD);
            Escribir(r, (short)(1 + 4 + 1 + nombre.Length + 4));
            r.WriteByte(1);
            r.Write(new byte[] { 0x74, 0, 0, 4 }, 0, 4);
            r.WriteByte((byte)(nombre.Length / 2));
            r.Write(nombre, 0, nombre.Length);
            r.Write(new byte[] { 15, 0, 0x07, 0xD0 }, 0, 4);
            // ENVCHANGE: the default collation, which SqlClient needs to send string parameters.
            r.WriteByte(0xE3);
            Escribir(r, (short)(1 + 1 + Collation.Length + 1));
            r.WriteByte(7);
            r.WriteByte((byte)Collation.Length);
            r.Write(Collation, 0, Collation.Length);
            r.WriteByte(0);
            Done(r, 0xFD, 0, 0);
        }

        // ---- Requests ----

        private static void Rpc(SqliteConnection db, byte[] m, MemoryStream r)
        {
            int pos = Cabeceras(m);
            int largo = BitConverter.ToUInt16(m, pos); pos += 2;
            string procedimiento;
            if (largo == 0xFFFF)
            {
                // Only procedure id 10, sp_executesql, is known by id. Any other id becomes "?"
                // and then fails the Procedimiento lookup, whereas SQL Server runs its other
                // system procedures, such as sp_prepare.
                procedimiento = BitConverter.ToUInt16(m, pos) == 10 ? "sp_executesql" : "?";
                pos += 2;
            }
            else
            {
                procedimiento = Encoding.Unicode.GetString(m, pos, largo * 2);
                pos += largo * 2;
            }
            pos += 2;
            List<KeyValuePair<string, object>> parametros = new List<KeyValuePair<string, object>>();
            while (pos < m.Length)
            {
                int n = m[pos++];
                string nombre = Encoding.Unicode.GetString(m, pos, n * 2);
                pos += n * 2 + 1;
                parametros.Add(new KeyValuePair<string, object>(nombre, Valor(m, ref pos)));
            }
            procedimiento = procedimiento.Split('.').Last().Trim('[', ']');
            IEnumerable<KeyValuePair<string, object>> valores = parametros;
            string sql;
            if (procedimiento.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // The statement and the parameter declarations, then the parameters themselves.
                sql = (string)parametros[0].Value;
                valores = parametros.Skip(2);
            }
            else
            {
                using (SqliteCommand cmd = new SqliteCommand("SELECT Sentencia FROM Procedimiento WHERE Nombre = @nombre", db))
                {
                    cmd.Parameters.AddWithValue("@nombre", procedimiento);
                    sql = (string)cmd.ExecuteScalar();
                }
                if (sql == null) throw new InvalidOperationException("Could not find stored procedure '" + procedimiento + "'.");
            }
            Ejecutar(db, sql, valores.ToDictionary(p => p.Key, p => p.Value), r, true);
        }

        /// <summary>Reads one RPC parameter value of the types that SqlClient sends for these calls.</summary>
        private static object Valor(byte[] m, ref int pos)
        {
            byte tipo = m[pos++];
            switch (tipo)
            {
                case 0x26: case 0x6D: case 0x68: // INTN, FLTN, BITN
                    {
                        pos++;
                        int n = m[pos++];
                        byte[] b = m.Skip(pos).Take(n).ToArray();
                        pos += n;
                        if (n == 0) return null;
                        if (tipo == 0x6D) return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        if (tipo == 0x68) return b[0] != 0;
                        return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: // NVARCHAR, VARCHAR, NCHAR, CHAR
                    {
                        bool unicode = tipo == 0xE7 || tipo == 0xEF;
                        int maximo = BitConverter.ToUInt16(m, pos);
                        pos += 2 + 5;
                        MemoryStream datos = new MemoryStream();
                        if (maximo == 0xFFFF)
                        {
                            long total = BitConverter.ToInt64(m, pos); pos += 8;
                            if (total == -1) return null;
                            for (int trozo; (trozo = BitConverter.ToInt32(m, pos)) != 0; pos += trozo) { pos += 4; datos.Write(m, pos, trozo); }
                            pos += 4;
                        }
                        else
                        {
                            int n = BitConverter.ToUInt16(m, pos); pos += 2;
                            if (n == 0xFFFF) return null;
                            datos.Write(m, pos, n); pos += n;
                        }
                        return (unicode ? Encoding.Unicode : Encoding.UTF8).GetString(datos.ToArray());
                    }
                default:
                    // Parameter types other than these integer, float, bit and string kinds are
                    // refused, whereas SQL Server accepts every TDS type, dates and decimals among
                    // them.
                    throw new NotSupportedException("TDS type 0x" + tipo.ToString("X2") + " is not supported by this stand-in.");
            }
        }

        private static void Ejecutar(SqliteConnection db, string sql, Dictionary<string, object> valores, MemoryStream r, bool rpc)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db))
            {
                foreach (KeyValuePair<string, object> v in valores) cmd.Parameters.AddWithValue(v.Key, v.Value ?? DBNull.Value);
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    long filas = reader.RecordsAffected < 0 ? 0 : reader.RecordsAffected;
                    if (reader.FieldCount > 0)
                    {
                        List<object[]> datos = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] fila = new object[reader.FieldCount];
                            reader.GetValues(fila);
                            datos.Add(fila);
                        }
                        Resultado(r, Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray(), datos);
                        filas = datos.Count;
                    }
                    if (rpc)
                    {
                        Done(r, 0xFF, 0x10, filas);
                        // The RETURNSTATUS is always 0, whatever the statements did, whereas a SQL
                        // Server procedure returns its own status value.
                        r.WriteByte(0x79); Escribir(r, 0);
                        Done(r, 0xFE, 0, 0);
                    }
                    else Done(r, 0xFD, 0x10, filas);
                }
            }
        }

        // ---- Tokens ----

        private static void Resultado(MemoryStream r, string[] nombres, List<object[]> filas)
        {
            bool[] enteros = new bool[nombres.Length];
            // A column goes out as INT4 only when it has rows and every value is a whole number
            // within int range. An empty column, or one holding a null, goes out as NVARCHAR,
            // whereas SQL Server keeps the column's declared type.
            for (int c = 0; c < nombres.Length; c++)
                enteros[c] = filas.Count > 0 && filas.All(f => f[c] is long && (long)f[c] >= int.MinValue && (long)f[c] <= int.MaxValue);
            r.WriteByte(0x81);
            Escribir(r, (short)nombres.Length);
            for (int c = 0; c < nombres.Length; c++)
            {
                Escribir(r, 0);
                if (enteros[c]) { Escribir(r, (short)0); r.WriteByte(0x38); }
                else
                {
                    Escribir(r, (short)1);
                    r.WriteByte(0xE7);
                    Escribir(r, unchecked((short)0xFFFF));
                    r.Write(Collation, 0, Collation.Length);
                }
                byte[] nombre = Encoding.Unicode.GetBytes(nombres[c]);
                r.WriteByte((byte)nombres[c].Length);
                r.Write(nombre, 0, nombre.Length);
            }
            foreach (object[] fila in filas)
            {
                r.WriteByte(0xD1);
                for (int c = 0; c < fila.Length; c++)
                {
                    if (enteros[c]) { Escribir(r, (int)(long)fila[c]); continue; }
                    if (fila[c] == null || fila[c] is DBNull) { Escribir(r, -1L); continue; }
                    byte[] texto = Encoding.Unicode.GetBytes(Convert.ToString(fila[c] is DateTime ? ((DateTime)fila[c]).ToString("yyyy-MM-dd HH:mm:ss") : fila[c], CultureInfo.InvariantCulture));
                    Escribir(r, (long)texto.Length);
                    if (texto.Length > 0) { Escribir(r, texto.Length); r.Write(texto, 0, texto.Length); }
                    Escribir(r, 0);
                }
            }
        }

        private static void Done(MemoryStream r, byte token, short estado, long filas)
        {
            r.WriteByte(token);
            Escribir(r, estado);
            Escribir(r, (short)0);
            Escribir(r, filas);
        }

        private static void Error(MemoryStream r, string texto)
        {
            byte[] mensaje = Encoding.Unicode.GetBytes(texto), servidor = Encoding.Unicode.GetBytes("GestBus");
            r.WriteByte(0xAA);
            Escribir(r, (short)(4 + 1 + 1 + 2 + mensaje.Length + 1 + servidor.Length + 1 + 4));
            // Every failure is reported as error 50000, state 1, severity 16, with the exception's
            // text, whereas SQL Server gives each error its own number.
            Escribir(r, 50000);
            r.WriteByte(1); r.WriteByte(16);
            Escribir(r, (short)texto.Length); r.Write(mensaje, 0, mensaje.Length);
            r.WriteByte((byte)(servidor.Length / 2)); r.Write(servidor, 0, servidor.Length);
            r.WriteByte(0);
            Escribir(r, 0);
            Done(r, 0xFD, 0x02, 0);
        }

        private static void Escribir(MemoryStream r, short v) { r.Write(BitConverter.GetBytes(v), 0, 2); }

        private static void Escribir(MemoryStream r, int v) { r.Write(BitConverter.GetBytes(v), 0, 4); }

        private static void Escribir(MemoryStream r, long v) { r.Write(BitConverter.GetBytes(v), 0, 8); }
    }
}
