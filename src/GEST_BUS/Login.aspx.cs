/*
 * Login page that checks email and password through the GestorFlotas SOAP service. An id of -1
 * ends the attempt silently. Otherwise, element 14 of Get_Usuario's result is cast to bool, and
 * only true admits the user.
 */
using System;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace GEST_BUS
{
    public partial class Login : System.Web.UI.Page
    {
        GEST_BUS.GestorFlotas.GestorFlotasSoapClient oService = new GEST_BUS.GestorFlotas.GestorFlotasSoapClient();
        Usuario oUsuario = new Usuario();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnIniciarSesion_Click(object sender, EventArgs e)
        {
            try
            {
                int idUsuario = oService.LoginUsuarios(txtEmail.Text, txtContraseña.Text);
                if (idUsuario != -1)
                {
                    bool lAdmin = (bool)oService.Get_Usuario(idUsuario)[14];
                    if (lAdmin == true)
                    {
                        Session["Usuario"] = idUsuario;
                        // Redirect ends the request with a ThreadAbortException. The catch below
                        // sees it, but the runtime rethrows it, so the redirect still happens.
                        Response.Redirect("Index.aspx");
                    }
                    else {
                        Response.Write("NO ADMIN");
                    }
                }
            }
            catch (Exception ex)
            {
                
            }
        }
    }
}
