namespace GEST_BUS
{
    public partial class AutocarLocator
    {
        protected global::Subgurim.Controles.GMap GMap1;

        protected global::System.Web.UI.WebControls.Panel Panel1;
    }
}
