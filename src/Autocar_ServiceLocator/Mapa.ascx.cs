/*
 * On first load, fills two route text boxes from the query string and attaches a
 * driving-directions request to the map. The request finds the boxes by their client ids, uses a
 * button with id bt_Go labelled "Ir", and writes into div_directions. GMap1_Load is empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Subgurim.Controles;

namespace Autocar_ServiceLocator
{
    public partial class Mapa : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                txtRuta1.Text = Request.QueryString["From"];
                txtRuta2.Text = Request.QueryString["To"];
                // Appends CPFrom after a space, so From=Madrid and CPFrom=28001 give "Madrid
                // 28001".
                txtRuta1.Text = txtRuta1.Text + " " + Request.QueryString["CPFrom"];
                txtRuta2.Text = txtRuta2.Text + " " + Request.QueryString["CPTo"];

                GDirection oGDirection = new GDirection();
                oGDirection.autoGenerate = false;
                oGDirection.buttonElementId = "bt_Go";
                // ClientID is used rather than the server ID because the rendered id of a control
                // inside a user control carries its container's prefix.
                oGDirection.fromElementId = txtRuta1.ClientID;
                oGDirection.toElementId = txtRuta2.ClientID;
                oGDirection.buttonText = "Ir";
                oGDirection.divElementId = "div_directions";
                oGDirection.clearMap = true;
                oGDirection.avoidHighways = false;
                oGDirection.travelMode = GDirection.GTravelModeEnum.driving;
                GMap1.Add(oGDirection);
            }
        }

        protected void GMap1_Load(object sender, EventArgs e)
        {

        }
    }


}
