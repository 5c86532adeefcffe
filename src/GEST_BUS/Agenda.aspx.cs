/*
 * Shows and edits the signed-in user's calendar in a RadScheduler through the GestorFlotas SOAP
 * client. Session["Usuario"] is parsed to a short to read and insert that user's events. The form
 * has two modes, kept in hiddenTipoEvento: "0" saves a new event, and "1", set when an appointment
 * is clicked, saves changes to the event whose id is held in view state. btnNoEditar_Click returns
 * the form to "0". Each appointment's background is set during data binding from a colour string
 * fetched per event, and dameColor turns the radio buttons into that string when saving.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GEST_BUS.GestorFlotas;
using System.Drawing;

namespace GEST_BUS
{
    public partial class Agenda : System.Web.UI.Page
    {
        /// <summary>The picked event, kept in view state until "Modificar este evento" saves it.</summary>
        private int idEventoModificar { get { return Convert.ToInt32(ViewState["idEventoModificar"]); } set { ViewState["idEventoModificar"] = value; } }
        /// <summary>
        /// Unlike idEventoModificar, these are plain fields. A new page instance serves each
        /// request, so values set in AppointmentClick are gone on the next postback.
        /// </summary>
        private string titulo;
        private string descripcion;
        private Color colorFondo;
        private DateTime inicio;
        private DateTime fin;

        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {

                // These field names must match the columns of the rows returned by
                // leerEventosAgenda.
                RadScheduler1.DataKeyField = "IdAgenda";
                RadScheduler1.DataSubjectField = "Asunto";
                RadScheduler1.DataDescriptionField = "Comentarios";
                RadScheduler1.DataStartField = "Comienza";
                RadScheduler1.DataEndField = "Acaba";

                 // Session["Usuario"] must hold a number that fits in a short, or Parse throws
                 // before the scheduler binds.
                 RadScheduler1.DataSource = oServicio.leerEventosAgenda(short.Parse(Session["Usuario"].ToString()));
                 RadScheduler1.DataBind();

            }
        }

        protected void btnGuardarEvento_Click(object sender, EventArgs e)
        {

            try
            {
                // Null when no colour radio button is checked.
                string color = dameColor();
                // Any value other than "0" or "1" makes the click do nothing.
                if (hiddenTipoEvento.Value == "0")
                {
                    // SelectedDate.Value throws when either date is empty; the catch shows the
                    // message in PanelInformativo.
                    bool resultado = oServicio.insertarEventoAgenda(short.Parse(Session["Usuario"].ToString()),txtTituloEvento.Text, txtDescripcion.Text, datFechaDesde.SelectedDate.Value, datFechaHasta.SelectedDate.Value, color);

                    if (resultado == true)
                    {
                        // The scheduler is rebound only after a successful insert, which makes the
                        // new event appear.
                        RadScheduler1.DataSource = oServicio.leerEventosAgenda(short.Parse(Session["Usuario"].ToString()));
                        RadScheduler1.DataBind();
                        PanelInformativo.Text = "Insertado correctamente";
                    }
                    else
                    {
                        PanelInformativo.Text = "Error al insertar";
                    }
                }
                else if (hiddenTipoEvento.Value == "1")
                {
                    // Uses the id that RadScheduler1_AppointmentClick stored in view state.
                    bool resultado = oServicio.modificarEventoAgenda(idEventoModificar, txtTituloEvento.Text, txtDescripcion.Text, datFechaDesde.SelectedDate.Value, datFechaHasta.SelectedDate.Value, color);

                    if (resultado == true)
                    {
                        PanelInformativo.Text = "Modificado correctamente";
                    }
                    else
                    {
                        PanelInformativo.Text = "Error al modificar";
                    }


                }
            }
            catch (Exception ex)
            {
                PanelInformativo.Text = "Error: " + ex.Message;
            }

        }

        /// <summary>
        /// The first checked button in the chain wins. For example, with RadioButton1 unchecked and
        /// Azul checked, the result is "#57889C".
        /// </summary>
        private string dameColor()
        {
            string color = null;


            if (RadioButton1.Checked == true)
            {
                color = "#404040";
            }
            else if (Azul.Checked == true)
            {
                color = "#57889C";


            }
            else if (Naranja.Checked == true)
            {

                color = "#C79121";

            }
            else if (Verde.Checked == true)
            {
                color = "#71843F";

            }
            else if (AzulLight.Checked == true)
            {
                color = "#92A2A8";
            }
            else if (Rojo.Checked == true)
            {
                color = "#A90329";

            }
            return color;

        }

        protected void RadScheduler1_AppointmentDelete(object sender, Telerik.Web.UI.AppointmentDeleteEventArgs e)
        {
            string appointmentID = e.Appointment.ID.ToString();
            // short.Parse runs outside the try, so an id above 32767 throws OverflowException
            // instead of showing a message.
            int idEvento = short.Parse(appointmentID);

            try
            {
                if (oServicio.eliminarEventoAgenda(idEvento) == true)
                {
                    PanelInformativo.Text = "Eliminado correctamente";
                }
                else
                {
                    PanelInformativo.Text = "Error al eliminar";

                }


            }
            catch (Exception ex)
            {
                PanelInformativo.Text = "Error: " + ex.Message;
            }

        }

        protected void RadScheduler1_AppointmentClick(object sender, Telerik.Web.UI.SchedulerEventArgs e)
        {

            txtTituloEvento.Text = e.Appointment.Subject;
            txtDescripcion.Text = e.Appointment.Description;
            datFechaDesde.SelectedDate = e.Appointment.Start;
            datFechaHasta.SelectedDate = e.Appointment.End;
            btnGuardarEvento.Text = "Modificar este evento";
            hiddenTipoEvento.Value = "1";
            btnNoEditar.Visible = true;
            // Kept in view state, so it survives until the "Modificar este evento" postback.
            idEventoModificar = short.Parse(e.Appointment.ID.ToString());
            titulo = e.Appointment.Subject;
            descripcion = e.Appointment.Description;
            inicio = e.Appointment.Start;
            fin = e.Appointment.End;
            colorFondo = e.Appointment.BackColor;

        }

        protected void RadScheduler1_AppointmentDataBound(object sender, Telerik.Web.UI.SchedulerEventArgs e)
        {
            // Each bound appointment costs one service call.
            int idEvento = short.Parse(e.Appointment.ID.ToString());
            string[] eventoArray = oServicio.leerColorEventosAgenda(idEvento);

            try
            {
                // ColorTranslator.FromHtml parses the stored colour string. An empty array or an
                // unparseable value throws here and is ignored, leaving the scheduler's default
                // colour.
                Color colorEvento = ColorTranslator.FromHtml(eventoArray[0]);
                e.Appointment.BackColor = colorEvento;
                }
                catch (Exception ex)
                {

                }
            

           

        }

        protected void btnNoEditar_Click(object sender, EventArgs e)
        {
            btnGuardarEvento.Text = "Guardar nuevo evento";
            // Back to insert mode. idEventoModificar keeps its old value, but it is only read when
            // the mode is "1".
            hiddenTipoEvento.Value = "0";
            btnNoEditar.Visible = false;

            txtTituloEvento.Text = "";
            txtDescripcion.Text = "";
            datFechaDesde.SelectedDate = null;
            datFechaHasta.SelectedDate = null;
            


        }

    }
}
