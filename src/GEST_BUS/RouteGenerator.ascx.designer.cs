namespace GEST_BUS
{
    public partial class RouteGenerator
    {
        protected global::Subgurim.Controles.GMap GMap1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
    }
}
