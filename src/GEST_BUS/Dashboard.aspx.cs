/*
 * Shows the list returned by getEventosAutocarRuta in RadListBox1, binding it on the first load
 * and binding it again on every Timer1 tick.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using GEST_BUS.GestorFlotas;
using Telerik.Web.UI;

namespace GEST_BUS
{
    public partial class Dashboard : System.Web.UI.Page
    {

        GestorFlotasSoapClient oServicio = new GestorFlotasSoapClient();

        protected void Page_Load(object sender, EventArgs e)
        {
            if(!Page.IsPostBack)
            {
                RadListBox1.DataSource = oServicio.getEventosAutocarRuta();
                RadListBox1.DataBind();
            }
        }

        /// <summary>
        /// Each tick makes a fresh service call and replaces the whole list, with no check for
        /// whether anything changed.
        /// </summary>
        protected void Timer1_Tick(object sender, EventArgs e)
        {
            RadListBox1.DataSource = oServicio.getEventosAutocarRuta();
            RadListBox1.DataBind();
        }
    }
}
