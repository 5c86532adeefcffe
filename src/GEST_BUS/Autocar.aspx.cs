/*
 * Lists coaches in RadGrid1 and lets the user add, edit, search and delete them through the
 * GestorFlotas SOAP client. The edit image button loads a coach into the form and sets
 * Session["IdAutocar"] and Session["Editar"]. btnGuardar_Click uses these two keys to choose
 * between insert and modify, then reloads the grid and resets the mode.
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
    public partial class Autocar : System.Web.UI.Page
    {
        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                RadGrid1.DataSource = oServicio.LstAutocarExtend();
                RadGrid1.DataBind();

                // The value field is IdMarca, but saving sends the selected item's text.
                cbMarca.DataValueField = "IdMarca";
                cbMarca.DataTextField = "Nombre";
                cbMarca.DataSource = oServicio.LstMarcas();
                cbMarca.DataBind();
            }

        }



        protected void btnGuardar_Click(object sender, EventArgs e)
        {

            // This cast is outside any try, so Session["Editar"] must already hold a bool; in this
            // page only ImageButton1_Click and a previous save set it.
            if ((bool)Session["Editar"] == false)
                oServicio.insertarAutocar(DateTime.Now.ToShortDateString(), txtMatricula.Text, cbMarca.SelectedItem.Text, txtModelo.Text, txtNumPolizaSeguro.Text, txtAseguradora.Text);
            else oServicio.modificarAutocar(DateTime.Now.ToShortDateString(), txtMatricula.Text, cbMarca.SelectedItem.Text, txtModelo.Text, txtNumPolizaSeguro.Text, txtAseguradora.Text, Convert.ToInt32(Session["IdAutocar"]));

            RadGrid1.DataSource = oServicio.LstAutocarExtend();
            RadGrid1.DataBind();
            Session["Editar"] = false;
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                RadGrid1.DataSource = oServicio.SearchAutocar(txtBuscar.Text);
                RadGrid1.DataBind();
            }
            catch (Exception)
            {

            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Fields arrive by position: 0 is the plate, 2 the model, 3 the policy number and
                // 4 the insurer; index 1 isn't put into the form.
                List<object> lista = oServicio.Get_Autocar(Convert.ToInt32(((ImageButton)sender).CommandArgument)).ToList();
                txtMatricula.Text = lista[0].ToString();
                txtModelo.Text = lista[2].ToString();
                txtNumPolizaSeguro.Text = lista[3].ToString();
                txtAseguradora.Text = lista[4].ToString();
                // Edit mode is set only once the coach has been loaded.
                Session["IdAutocar"] = Convert.ToInt32(((ImageButton)sender).CommandArgument);
                Session["Editar"] = true;
            }
            catch (Exception ex)
            {

            }
        }



        protected void delete_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Any failure, including a non-numeric CommandArgument, leaves the grid as it was
                // and shows no message.
                oServicio.eliminarAutocar(Convert.ToInt32(((ImageButton)sender).CommandArgument));
                RadGrid1.DataSource = oServicio.LstAutocarExtend();
                RadGrid1.DataBind();
            }
            catch (Exception ex)
            {

            }

        }
    }
}
