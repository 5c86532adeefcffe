using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Mono.Data.Sqlite;

namespace Tests
{
    /// <summary>
    /// A user's browser for the started site: keeps the session cookie, follows redirects and posts
    /// back the current page's form as a browser would (fields, a clicked button or a __doPostBack).
    /// </summary>
    public class Navegador
    {
        public static readonly string Web = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("WEB_PORT") + "/";
        public static readonly string Locator = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("LOCATOR_PORT") + "/";
        public static readonly string Maps = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("MAPS_PORT") + "/maps/api/";
        public const string Contenido = "ctl00$ContentPlaceHolder1$";

        private readonly CookieContainer cookies = new CookieContainer();
        public string Url { get; private set; }
        public string Html { get; private set; }

        /// <summary>The page as a reader sees its text: entities decoded.</summary>
        public string Texto { get { return HttpUtility.HtmlDecode(Html); } }

        public static Navegador Admin()
        {
            return new Navegador().Login("admin@gestbus.local", "admin");
        }

        public Navegador Login(string email, string password)
        {
            return Get(Web + "Login.aspx").Post(new Dictionary<string, string> { { "txtEmail", email }, { "txtContraseña", password }, { "btnIniciarSesion", "Iniciar sesión" } });
        }

        public Navegador Get(string url)
        {
            return Enviar(WebRequest.CreateHttp(url));
        }

        /// <summary>Posts the form back with its current fields, changed by the given ones (a null value removes a field).</summary>
        public Navegador Post(Dictionary<string, string> cambios)
        {
            Dictionary<string, string> campos = Campos();
            foreach (KeyValuePair<string, string> c in cambios)
                if (c.Value == null) campos.Remove(c.Key); else campos[c.Key] = c.Value;
            HttpWebRequest req = WebRequest.CreateHttp(Url);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            byte[] cuerpo = Encoding.UTF8.GetBytes(string.Join("&", campos.Select(c => HttpUtility.UrlEncode(c.Key) + "=" + HttpUtility.UrlEncode(c.Value))));
            using (Stream s = req.GetRequestStream()) s.Write(cuerpo, 0, cuerpo.Length);
            return Enviar(req);
        }

        /// <summary>Clicks a submit button of the content placeholder (by its ID).</summary>
        public Navegador Click(string id, Dictionary<string, string> cambios = null)
        {
            Dictionary<string, string> todo = new Dictionary<string, string>(cambios ?? new Dictionary<string, string>());
            todo[Nombre(id)] = "x";
            return Post(todo);
        }

        /// <summary>Clicks an image button, which posts where it was clicked.</summary>
        public Navegador ClickImagen(string nombre)
        {
            return Post(new Dictionary<string, string> { { nombre + ".x", "5" }, { nombre + ".y", "5" } });
        }

        /// <summary>What __doPostBack(target, argument) does in the browser.</summary>
        public Navegador Evento(string target, string argument = "", Dictionary<string, string> cambios = null)
        {
            Dictionary<string, string> todo = new Dictionary<string, string>(cambios ?? new Dictionary<string, string>());
            todo["__EVENTTARGET"] = target;
            todo["__EVENTARGUMENT"] = argument;
            return Post(todo);
        }

        /// <summary>The full name of a field, found by the end of its name.</summary>
        public string Nombre(string id)
        {
            return Regex.Matches(Html, "name=\"([^\"]*)\"").Cast<Match>().Select(m => HttpUtility.HtmlDecode(m.Groups[1].Value))
                .First(n => n == id || n.EndsWith("$" + id));
        }

        /// <summary>The text of the control with that ID, from its start to the end of the page: a list, not the form above it.</summary>
        public string Lista(string id)
        {
            int desde = Html.IndexOf("id=\"ctl00_ContentPlaceHolder1_" + id + "\"", StringComparison.Ordinal);
            return desde < 0 ? "" : HttpUtility.HtmlDecode(Html.Substring(desde));
        }

        /// <summary>The full name of the control with that ID in the last list row that shows the text.</summary>
        public string EnFila(string texto, string id)
        {
            int desde = Math.Max(Html.LastIndexOf(texto, StringComparison.Ordinal), Html.LastIndexOf(HttpUtility.HtmlEncode(texto), StringComparison.Ordinal));
            if (desde < 0) throw new InvalidOperationException("No row shows " + texto);
            Match m = new Regex("name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"").Match(Html, desde);
            return HttpUtility.HtmlDecode(m.Groups[1].Value);
        }

        public string Valor(string id)
        {
            return Campos()[Nombre(id)];
        }

        /// <summary>The fields a browser would send: inputs (checked boxes only), selected options, text areas.</summary>
        public Dictionary<string, string> Campos()
        {
            Dictionary<string, string> campos = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string tipo = Atributo(m.Value, "type") ?? "text", nombre = Atributo(m.Value, "name");
                if (nombre == null || tipo == "submit" || tipo == "image" || tipo == "button") continue;
                if ((tipo == "checkbox" || tipo == "radio") && !m.Value.Contains("checked")) continue;
                campos[nombre] = Atributo(m.Value, "value") ?? (tipo == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match opcion = Regex.Match(m.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"");
                if (!opcion.Success) opcion = Regex.Match(m.Groups[2].Value, "<option[^>]*value=\"([^\"]*)\"");
                if (opcion.Success) campos[HttpUtility.HtmlDecode(m.Groups[1].Value)] = HttpUtility.HtmlDecode(opcion.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                campos[HttpUtility.HtmlDecode(m.Groups[1].Value)] = HttpUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
            return campos;
        }

        private static string Atributo(string etiqueta, string nombre)
        {
            Match m = Regex.Match(etiqueta, "\\s" + nombre + "=\"([^\"]*)\"");
            return m.Success ? HttpUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        private Navegador Enviar(HttpWebRequest req)
        {
            req.CookieContainer = cookies;
            req.Timeout = 120000;
            HttpWebResponse resp;
            try { resp = (HttpWebResponse)req.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { resp = (HttpWebResponse)ex.Response; }
            using (resp)
            using (StreamReader r = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                Url = resp.ResponseUri.ToString();
                Html = r.ReadToEnd();
            }
            return this;
        }

        /// <summary>Runs SQL on the fleet database, for the rows that the coaches and the routing office write.</summary>
        public static object Sql(string sql, params object[] valores)
        {
            using (SqliteConnection con = new SqliteConnection("Data Source=" + Environment.GetEnvironmentVariable("GESTBUS_DB")))
            {
                con.Open();
                SqliteCommand cmd = new SqliteCommand(sql, con);
                for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteScalar();
            }
        }
    }
}
