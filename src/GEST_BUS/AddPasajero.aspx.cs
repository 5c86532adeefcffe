/*
 * Manages passengers through the GestorFlotas SOAP client. DataList1 is filled from LstPasajeros,
 * and the edit, delete, save, search and clear handlers act on that list and on one shared form.
 * Two session keys link the steps: btnEditar_Command loads a passenger into the form, stores its
 * id in Session["IdPasajero"] and sets Session["Editar"] to true, so btnGuardar_Click then
 * modifies that passenger instead of inserting. A route dropdown in each row writes its choice to
 * Session["IdAutocarRuta"], and btnAniadirRuta_Click reads it to link the row's passenger to that
 * coach route.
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

    public partial class AddPasajero : Page
    {
        /// <summary>
        /// A new page instance serves each request, so each request also gets its own client.
        /// </summary>
        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();
      
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                DataList1.DataSource = oServicio.LstPasajeros();
                DataList1.DataBind();

                // Only the direct children of each item are checked, so the two dropdowns must sit
                // at the top level of the item template. Rebinding DataList1 in the other handlers
                // doesn't repeat this fill.
                foreach (DataListItem fila in DataList1.Controls)
                {
                    foreach (Control _control in fila.Controls)
                    {
                        if (_control.ID == "cbAutocarRuta1" || _control.ID == "cbAutocarRuta2")
                        {
                            DropDownList cbCarta = (DropDownList)_control;
                            cbCarta.DataValueField = "IdAutocarRuta";
                            cbCarta.DataTextField = "Nombre";
                            // Fetched once for each dropdown found, so a list of n rows makes up
                            // to 2n service calls.
                            cbCarta.DataSource = oServicio.LstAutocarRuta();
                            cbCarta.DataBind();
                        }
                    }
                }
            }

        }

        protected void RadGrid1_ItemCommand(object sender, Telerik.Web.UI.GridCommandEventArgs e)
        {
            switch (e.CommandName)
            {
                case "Edit":
                    int codigo = Convert.ToInt32(((System.Data.DataRowView)e.Item.DataItem).Row.ItemArray[0]);
                    break;
            }
        }

        protected void btnEditar_Command(object sender, CommandEventArgs e)
        {
            Session["IdPasajero"] = e.CommandArgument;

            // Fields arrive by position: 0 is the birth date and 1 to 10 are the form's text
            // fields, in the order they are assigned below.
            List<object> lstPasajero = oServicio.Get_Pasajero(Convert.ToInt32(e.CommandArgument)).ToList();



            RadDatePicker1.SelectedDate = (DateTime)lstPasajero[0];
            txtNombre.Text = lstPasajero[1].ToString();
            txtNIF.Text = lstPasajero[2].ToString();
            txtPais.Text = lstPasajero[3].ToString();
            txtProvincia.Text = lstPasajero[4].ToString();
            txtLocalidad.Text = lstPasajero[5].ToString();
            txtCP.Text = lstPasajero[6].ToString();
            txtDireccion.Text = lstPasajero[7].ToString();
            txtTelefonoFijo.Text = lstPasajero[8].ToString();
            txtTlfMovil.Text = lstPasajero[9].ToString();
            txtEmail.Text = lstPasajero[10].ToString();

            // Tells btnGuardar_Click that the next save updates the passenger stored in
            // Session["IdPasajero"].
            Session["Editar"] = true;
        }

        protected void btnEliminar_Command(object sender, CommandEventArgs e)
        {
            try
            {
                oServicio.eliminarPasajero(Convert.ToInt32(e.CommandArgument));
                DataList1.DataSource = oServicio.LstPasajeros();
                DataList1.DataBind();
            }
            catch
            {
                lblError.Text = "ERROR AL ELIMINAR EL PASAJERO";
            }
        }

        protected void btnGuardar_Click(object sender, EventArgs e)
        {


            try
            {
                // Throws when no date is picked; the catch turns that into the error label, so
                // nothing is saved.
                DateTime fechaNacimiento = (DateTime)RadDatePicker1.SelectedDate;
                // Requires Session["Editar"] to already hold a bool, set by btnEditar_Command,
                // Limpiar or a previous save. The first argument to both calls is today's date as
                // a culture-formatted short date string.
                if ((bool)Session["Editar"] == false)

                    oServicio.insertarPasajero(DateTime.Now.ToShortDateString(), fechaNacimiento.ToShortDateString(), txtNombre.Text, txtNIF.Text, txtPais.Text, txtProvincia.Text, txtLocalidad.Text, txtCP.Text, txtDireccion.Text, txtTelefonoFijo.Text, txtTlfMovil.Text, txtEmail.Text);
                else

                    oServicio.modificarPasajero(DateTime.Now.ToShortDateString(), fechaNacimiento.ToShortDateString(), txtNombre.Text, txtNIF.Text, txtPais.Text, txtProvincia.Text, txtLocalidad.Text, txtCP.Text, txtDireccion.Text, txtTelefonoFijo.Text, txtTlfMovil.Text, txtEmail.Text, Convert.ToInt32(Session["IdPasajero"]));



                DataList1.DataSource = oServicio.LstPasajeros();

                DataList1.DataBind();
                // Returns the form to insert mode, but only after a save that succeeded.
                Session["Editar"] = false;
            }
            catch (Exception ex)
            {
                lblError.Text = "ERROR AL GUARDAR EL PASAJERO";
            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                DataList1.DataSource = oServicio.SearchPasajeros(txtBuscar.Text);
                DataList1.DataBind();
            }
            catch (Exception ex)
            {
                lblError.Text = "ERROR AL BUSCAR PASAJEROS";
            }
        }

        protected void btnAniadirRuta_Click(object sender, EventArgs e)
        {

            try
            {
                Button btnBtn = (Button)sender;
                // The button's CommandArgument carries the passenger id of its own row.
                int codigoPasajero = Convert.ToInt32(btnBtn.CommandArgument);
                // Convert.ToString gives "" for a missing key too, so a route that was never
                // chosen and one cleared by Limpiar both stop here with a message.
                if (Convert.ToString(Session["IdAutocarRuta"]) == "")
                {
                    lblError.Text = "SELECCIONE UNA RUTA PARA EL PASAJERO";
                    return;
                }
                // The session value is shared by every row, so the route dropdown that changed
                // last decides the route, not the one in the clicked row.
                int idAutocarRuta = Convert.ToInt32(Session["IdAutocarRuta"]);

                oServicio.insertarPasajero_RutaAutocar(codigoPasajero, idAutocarRuta);           

            }
            catch (Exception ex)
            {

                throw;
            }

        }

        protected void cbAutocarRuta1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownList drop = (DropDownList)sender;
            // Stored as a string; btnAniadirRuta_Click converts it back to an int.
            Session["IdAutocarRuta"] = drop.SelectedValue;

        }

        public void Limpiar()
        {
            RadDatePicker1.SelectedDate = null;
            txtBuscar.Text = string.Empty;
            txtCP.Text = string.Empty;
            txtDireccion.Text = string.Empty;
            txtEmail.Text = string.Empty;
            txtLocalidad.Text = string.Empty;
            txtNIF.Text = string.Empty;
            txtNombre.Text = string.Empty;
            txtPais.Text = string.Empty;
            txtProvincia.Text = string.Empty;
            txtTelefonoFijo.Text = string.Empty;
            txtTlfMovil.Text = string.Empty;
            // An empty string rather than null, so btnAniadirRuta_Click requires a fresh route
            // choice. Editar set to false makes the next save an insert.
            Session["IdAutocarRuta"] = "";
            Session["Editar"] = false;
        }

        protected void btnLimpiar_Click(object sender, EventArgs e)
        {
            Limpiar();
        }
    }
}
