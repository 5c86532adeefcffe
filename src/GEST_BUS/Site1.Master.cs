/*
 * Guards each page built on this master: with a user id in session it fetches that user's record
 * over the SOAP client and shows its second element as the name; otherwise it ends the session and
 * redirects to Login.aspx.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace GEST_BUS
{
    public partial class Site1 : System.Web.UI.MasterPage
    {
        GEST_BUS.GestorFlotas.GestorFlotasSoapClient oServicio = new GEST_BUS.GestorFlotas.GestorFlotasSoapClient();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Usuario"] != null)
            {
                List<object> Usuario = oServicio.Get_Usuario(Convert.ToInt32(Session["Usuario"])).ToList();
                // Index 1 of the returned object array is used as the display name.
                string strNombre = Usuario[1].ToString();
                lblUsuario.Text = strNombre;

            }
            else
            {
                Session.Abandon();
                Response.Redirect("Login.aspx");
            }
        }
    }
}
