/*
 * Assigns coaches, routes and drivers to dates through the GestorFlotas SOAP client and lists
 * those assignments in gridAutocarRuta. Editar_Click loads an assignment into the form and sets
 * Session["IdAutocarRuta"] and Session["Editar"]. btnGuardar_Click inserts or modifies according
 * to Editar, rebinds the grid and returns to insert mode. btnLimpiar_Click resets the three lists
 * to their placeholder entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using GEST_BUS.GestorFlotas;

namespace GEST_BUS
{
    public partial class AutocarRuta : System.Web.UI.Page
    {
        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                gridAutocarRuta.DataSource = oServicio.LstAutocarRuta();
                gridAutocarRuta.DataBind();


                cbAutocar.DataTextField = "Nombre";
                cbAutocar.DataValueField = "IdAutocar";
                cbAutocar.DataSource = oServicio.LstAutocar();
                cbAutocar.DataBind();

                cbConductor.DataTextField = "Nombre";
                cbConductor.DataValueField = "IdUsuario";
                cbConductor.DataSource = oServicio.LstUsuarios();
                cbConductor.DataBind();

                cbRuta.DataValueField = "IdRuta";
                cbRuta.DataTextField = "Nombre";
                cbRuta.DataSource = oServicio.LstRuta();
                cbRuta.DataBind();

                // Inserted after DataBind so each placeholder lands at index 0, the index
                // btnLimpiar_Click selects.
                cbAutocar.Items.Insert(0, "--Seleccionar Autocar--");
                cbRuta.Items.Insert(0, "--Seleccionar Ruta--");
                cbConductor.Items.Insert(0, "--Seleccionar Conductor--");
            }
        }


        protected void btnLimpiar_Click(object sender, EventArgs e)
        {
            try
            {
          
                // Makes the next save an insert, even if an assignment was loaded for editing.
                Session["Editar"] = false;
                cbAutocar.SelectedIndex = 0;
                cbConductor.SelectedIndex = 0;
                cbRuta.SelectedIndex = 0;
                datePickerFecha.SelectedDate = null;
            }
            catch
            {

            }
        }

        protected void Borrar_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                oServicio.eliminarAutocarRuta(Convert.ToInt32(((ImageButton)sender).CommandArgument));
                gridAutocarRuta.DataSource = oServicio.LstAutocarRuta();
                gridAutocarRuta.DataBind();
            }
            catch
            {

            }

        }

        protected void Editar_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                // Set before loading, so it changes even when the load below fails. Editar becomes
                // true only after every field has been filled without error.
                Session["IdAutocarRuta"] = Convert.ToInt32(((ImageButton)sender).CommandArgument);
                // Fields arrive by position: 0 is the date, 1 the coach id, 2 the route id and 3
                // the driver id.
                List<object> lista = oServicio.Get_AutocarRuta(Convert.ToInt32(((ImageButton)sender).CommandArgument)).ToList();
                datePickerFecha.SelectedDate = (DateTime)lista[0];
                cbAutocar.SelectedValue = lista[1].ToString();
                cbRuta.SelectedValue = lista[2].ToString();
                cbConductor.SelectedValue = lista[3].ToString();
                Session["Editar"] = true;

            }
            catch
            {

            }
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {

            string fecha;

            // There is no try here. A missing Session["Editar"], an empty date, or a placeholder
            // still selected (its value is the placeholder text, which Convert.ToInt32 rejects)
            // throws out of the handler.
            if ((bool)Session["Editar"] == false)
            {
                DateTime fechaInicio = (DateTime)datePickerFecha.SelectedDate;
                // DateTime.ToString uses the current culture and includes the time, unlike the
                // short date strings the other pages send.
                fecha = fechaInicio.ToString();
                oServicio.insertarAutocarRuta(fecha, Convert.ToInt32(cbAutocar.SelectedValue), Convert.ToInt32(cbRuta.SelectedValue), Convert.ToInt32(cbConductor.SelectedValue));

                gridAutocarRuta.DataSource = oServicio.LstAutocarRuta();
                gridAutocarRuta.DataBind();

            }
            else
            {
                fecha = datePickerFecha.SelectedDate.Value.ToString();

                oServicio.modificarAutocarRuta(fecha, Convert.ToInt32(cbAutocar.SelectedValue), Convert.ToInt32(cbRuta.SelectedValue), Convert.ToInt32(cbConductor.SelectedValue), Convert.ToInt32(Session["IdAutocarRuta"]));

                gridAutocarRuta.DataSource = oServicio.LstAutocarRuta();
                gridAutocarRuta.DataBind();

            }
            // Resets to insert mode after either branch.
            Session["Editar"] = false;

        }

    }
}
