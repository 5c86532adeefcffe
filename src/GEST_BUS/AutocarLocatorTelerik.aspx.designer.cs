namespace GEST_BUS
{
    public partial class AutocarLocatorTelerik
    {
        protected global::Telerik.Web.UI.RadMap RadMap1;

        protected global::System.Web.UI.WebControls.Label lblConductor;
    }
}
