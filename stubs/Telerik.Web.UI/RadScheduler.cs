// Stand-in for Telerik's RadScheduler (Telerik.Web.UI): lists the appointments bound to it, each in
// its BackColor, with a link that raises AppointmentClick and one that raises AppointmentDelete.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class Appointment
    {
        public object ID { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public Color BackColor { get; set; }
    }

    public class SchedulerEventArgs : EventArgs
    {
        public SchedulerEventArgs(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; private set; }
    }

    public class AppointmentDeleteEventArgs : SchedulerEventArgs
    {
        public AppointmentDeleteEventArgs(Appointment appointment) : base(appointment)
        {
        }
    }

    public delegate void SchedulerEventHandler(object sender, SchedulerEventArgs e);

    public delegate void AppointmentDeleteEventHandler(object sender, AppointmentDeleteEventArgs e);

    public class RadScheduler : WebControl, IPostBackEventHandler
    {
        private List<Appointment> citas = new List<Appointment>();

        // The data fields are kept across postbacks, since a page sets them on its first load only.
        public string DataKeyField { get { return (string)ViewState["DataKeyField"]; } set { ViewState["DataKeyField"] = value; } }
        public string DataSubjectField { get { return (string)ViewState["DataSubjectField"]; } set { ViewState["DataSubjectField"] = value; } }
        public string DataDescriptionField { get { return (string)ViewState["DataDescriptionField"]; } set { ViewState["DataDescriptionField"] = value; } }
        public string DataStartField { get { return (string)ViewState["DataStartField"]; } set { ViewState["DataStartField"] = value; } }
        public string DataEndField { get { return (string)ViewState["DataEndField"]; } set { ViewState["DataEndField"] = value; } }
        public object DataSource { get; set; }

        public event SchedulerEventHandler AppointmentClick;
        public event AppointmentDeleteEventHandler AppointmentDelete;
        public event SchedulerEventHandler AppointmentDataBound;

        public override void DataBind()
        {
            citas = new List<Appointment>();
            IEnumerable filas = DataSource is IListSource ? ((IListSource)DataSource).GetList() : (IEnumerable)DataSource;
            foreach (object fila in filas ?? new object[0])
            {
                Appointment cita = new Appointment
                {
                    ID = DataBinder.GetPropertyValue(fila, DataKeyField),
                    Subject = Convert.ToString(DataBinder.GetPropertyValue(fila, DataSubjectField)),
                    Description = Convert.ToString(DataBinder.GetPropertyValue(fila, DataDescriptionField)),
                    Start = Convert.ToDateTime(DataBinder.GetPropertyValue(fila, DataStartField)),
                    End = Convert.ToDateTime(DataBinder.GetPropertyValue(fila, DataEndField)),
                };
                citas.Add(cita);
                if (AppointmentDataBound != null) AppointmentDataBound(this, new SchedulerEventArgs(cita));
            }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            string[] partes = eventArgument.Split(new[] { ':' }, 2);
            Appointment cita = citas.Find(c => Convert.ToString(c.ID) == partes[1]);
            if (cita == null) return;
            if (partes[0] == "click")
            {
                if (AppointmentClick != null) AppointmentClick(this, new SchedulerEventArgs(cita));
            }
            else if (partes[0] == "delete")
            {
                // The appointment leaves the list before the handler runs, and the delete cannot
                // be cancelled, whereas Telerik's AppointmentDeleteEventArgs carries a Cancel
                // flag.
                citas.Remove(cita);
                if (AppointmentDelete != null) AppointmentDelete(this, new AppointmentDeleteEventArgs(cita));
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.GetPostBackEventReference(this, "");
        }

        protected override object SaveViewState()
        {
            ArrayList estado = new ArrayList();
            foreach (Appointment c in citas)
                estado.Add(new object[] { Convert.ToString(c.ID), c.Subject, c.Description, c.Start.Ticks, c.End.Ticks, c.BackColor.ToArgb() });
            return new Pair(base.SaveViewState(), estado);
        }

        protected override void LoadViewState(object savedState)
        {
            Pair estado = (Pair)savedState;
            base.LoadViewState(estado.First);
            citas = new List<Appointment>();
            foreach (object[] c in (ArrayList)estado.Second)
                citas.Add(new Appointment
                {
                    ID = c[0], Subject = (string)c[1], Description = (string)c[2],
                    Start = new DateTime((long)c[3]), End = new DateTime((long)c[4]), BackColor = Color.FromArgb((int)c[5]),
                });
        }

        /// <summary>
        /// Appointments come out as a flat list of divs with postback links, not in the day, week
        /// or month views that Telerik's RadScheduler draws.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (Appointment c in citas)
            {
                string id = Convert.ToString(c.ID);
                writer.Write("<div class=\"rsApt\" data-id=\"{0}\" style=\"background-color:{1}\">", HttpUtility.HtmlAttributeEncode(id), ColorTranslator.ToHtml(c.BackColor));
                writer.Write("<a class=\"rsAptSubject\" href=\"{0}\">{1}</a> <span class=\"rsAptDescription\">{2}</span> <span class=\"rsAptTime\">{3} - {4}</span> ",
                    Page.ClientScript.GetPostBackClientHyperlink(this, "click:" + id), HttpUtility.HtmlEncode(c.Subject), HttpUtility.HtmlEncode(c.Description), c.Start, c.End);
                writer.Write("<a class=\"rsAptDelete\" href=\"{0}\">x</a></div>", Page.ClientScript.GetPostBackClientHyperlink(this, "delete:" + id));
            }
        }
    }
}
