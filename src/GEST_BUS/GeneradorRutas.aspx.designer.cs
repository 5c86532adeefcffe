namespace GEST_BUS
{
    public partial class GeneradorRutas
    {
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.TextBox txtOrigen;
        protected global::System.Web.UI.WebControls.TextBox txtDestino;
        protected global::System.Web.UI.WebControls.Panel PanelPuntosPaso;
        protected global::System.Web.UI.WebControls.TextBox txtPuntoPaso1;
        protected global::System.Web.UI.WebControls.TextBox txtPuntoPaso2;
        protected global::System.Web.UI.WebControls.TextBox txtPuntoPaso3;
        protected global::System.Web.UI.WebControls.TextBox txtPuntoPaso4;
        protected global::System.Web.UI.WebControls.TextBox txtPuntoPaso5;
        protected global::System.Web.UI.WebControls.TextBox txtPuntoPaso6;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::Subgurim.Controles.GMap GMap1;
        protected RouteGenerator RouteGenerator;
        protected global::System.Web.UI.UpdatePanel UpdatePanel3;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label2;
    }
}
