/*
 * Application class for the site. Its static rutaId passes a route id from btnGenerar_Click to
 * btnSegPuntos_Click across all requests. Each new session starts with Session["Editar"] set to
 * false, and the other application and session events do nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace GEST_BUS
{
    public class Global : System.Web.HttpApplication
    {
        /// <summary>
        /// The route that the route worker took last (btnGenerar_Click) and turns into points
        /// (btnSegPuntos_Click).
        /// </summary>
        public static int rutaId;

        protected void Application_Start(object sender, EventArgs e)
        {

        }

        protected void Session_Start(object sender, EventArgs e)
        {
            Session["Editar"] = false;
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
