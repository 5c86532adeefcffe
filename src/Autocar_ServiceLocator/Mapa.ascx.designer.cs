namespace Autocar_ServiceLocator
{
    public partial class Mapa
    {
        protected global::System.Web.UI.WebControls.TextBox txtRuta1;
        protected global::System.Web.UI.WebControls.TextBox txtRuta2;
        protected global::Subgurim.Controles.GMap GMap1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
    }
}
