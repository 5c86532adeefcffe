/*
 * Manages user records through the GestorFlotas SOAP client: it lists them in DataList1, searches
 * them, loads one into the form, saves a new or changed record, deletes one and clears the form.
 * Session["Editar"] and Session["IdUsuario"] carry the edit state between postbacks.
 * btnEditar_Click sets both, btnGuardar_Click reads them to choose insert or update and then
 * resets Editar, and btnLimpiar_Click resets both. After each successful change the list is
 * rebound from LstUsuarios. Every handler except the search wraps its work in a try whose catch
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GEST_BUS.GestorFlotas;

namespace GEST_BUS
{
    public partial class Conductores : System.Web.UI.Page
    {
        /// <summary>
        /// ASP.NET builds a new page object per request, so each request gets its own client
        /// instance.
        /// </summary>
        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The list is bound only on the first request, so postback handlers that change data
            // must rebind it themselves.
            if(!Page.IsPostBack)
            {
                DataList1.DataSource = oServicio.LstUsuarios();
                DataList1.DataBind();
            }
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToBoolean of a missing session entry (null) gives false, so a new
                // session saves by inserting.
                if (!Convert.ToBoolean(Session["Editar"]))
                {
                    // The first argument is today's date as a short date string, formatted by the
                    // server's current culture.
                    oServicio.insertarUsuario(DateTime.Now.ToShortDateString(), txtNombre.Text, txtNIF.Text, txtPais.Text, txtProvincia.Text, txtLocalidad.Text, txtCP.Text, txtDireccion.Text, txtTelefonoFijo.Text, txtTlfMovil.Text, txtEmail.Text, txtPassword.Text, txtCuentaTwitter.Text, txtCuentaFacebook.Text);
                    DataList1.DataSource = oServicio.LstUsuarios();
                    DataList1.DataBind();
                }
                else
                {
                    oServicio.modificarUsuario(DateTime.Now.ToShortDateString(), txtNombre.Text, txtNIF.Text, txtPais.Text, txtProvincia.Text, txtLocalidad.Text, txtCP.Text, txtDireccion.Text, txtTelefonoFijo.Text, txtTlfMovil.Text, txtEmail.Text, txtPassword.Text, txtCuentaTwitter.Text, txtCuentaFacebook.Text, Convert.ToInt32(Session["IdUsuario"]));
                    DataList1.DataSource = oServicio.LstUsuarios();
                    DataList1.DataBind();
                }

                // This reset is skipped when a service call throws, so edit mode then stays on for
                // the next save.
                Session["Editar"] = false;
            }
            catch(Exception)
            {

            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            DataList1.DataSource = oServicio.SearchUsuarios(txtBuscar.Text);
            DataList1.DataBind();
        }

        protected void btnEditar_Click(object sender, EventArgs e)
        {
            try
            {
                // CommandArgument holds the record id as text. The returned values are read by
                // position, and position 0 is not read here.
                List<object> oUsuario = oServicio.Get_Usuario(Convert.ToInt32(((Button)sender).CommandArgument)).ToList();

                // Positions 1 to 13 fill the text boxes in the order insertarUsuario takes them
                // after the date. A null position leaves that box's earlier text in place.
                if (oUsuario[1] != null)
                    txtNombre.Text = oUsuario[1].ToString();

                if (oUsuario[2] != null)
                    txtNIF.Text = oUsuario[2].ToString();

                if (oUsuario[3] != null)
                    txtPais.Text = oUsuario[3].ToString();

                if (oUsuario[4] != null)
                    txtProvincia.Text = oUsuario[4].ToString();

                if (oUsuario[5] != null)
                    txtLocalidad.Text = oUsuario[5].ToString();

                if (oUsuario[6] != null)
                    txtCP.Text = oUsuario[6].ToString();

                if (oUsuario[7] != null)
                    txtDireccion.Text = oUsuario[7].ToString();

                if (oUsuario[8] != null)
                    txtTelefonoFijo.Text = oUsuario[8].ToString();

                if (oUsuario[9] != null)
                    txtTlfMovil.Text = oUsuario[9].ToString();

                if (oUsuario[10] != null)
                    txtEmail.Text = oUsuario[10].ToString();

                if (oUsuario[11] != null)
                    txtPassword.Text = oUsuario[11].ToString();

                if (oUsuario[12] != null)
                    txtCuentaTwitter.Text = oUsuario[12].ToString();

                if (oUsuario[13] != null)
                    txtCuentaFacebook.Text = oUsuario[13].ToString();

                // A non-null value that is not a bool throws here, and the catch then leaves
                // Session unchanged.
                if (oUsuario[14] != null)
                    checkAdmin.Checked = (bool)oUsuario[14];

                // Edit mode is set only once the user has been loaded.
                Session["Editar"] = true;

                // btnGuardar_Click passes this id to modificarUsuario.
                Session["IdUsuario"] = Convert.ToInt32(((Button)sender).CommandArgument);
            }
            catch
            {
            }
        }

        protected void btnEliminar_Click(object sender, EventArgs e)
        {
            try
            {
                // The record is removed before the list is rebound, so the refreshed list no
                // longer shows it.
                oServicio.eliminarUsuario(Convert.ToInt32(((Button)sender).CommandArgument));
                DataList1.DataSource = oServicio.LstUsuarios();
                DataList1.DataBind();
            }
            catch
            {

            }
        }

        protected void btnLimpiar_Click(object sender, EventArgs e)
        {
            try
            {
                txtBuscar.Text = string.Empty;
                txtCP.Text = string.Empty;
                txtCuentaFacebook.Text = string.Empty;
                txtCuentaTwitter.Text = string.Empty;
                txtDireccion.Text = string.Empty;
                txtEmail.Text = string.Empty;
                txtLocalidad.Text = string.Empty;
                txtNIF.Text = string.Empty;
                txtNombre.Text = string.Empty;
                txtPais.Text = string.Empty;
                txtPassword.Text = string.Empty;
                txtProvincia.Text = string.Empty;
                txtTelefonoFijo.Text = string.Empty;
                txtTlfMovil.Text = string.Empty;
                txtTlfMovil.Text = string.Empty;
                // With Editar false, the next save inserts, and the empty IdUsuario is never
                // converted.
                Session["IdUsuario"] = "";
                Session["Editar"] = false;
            }
            catch
            {

            }
        }
    }
}
