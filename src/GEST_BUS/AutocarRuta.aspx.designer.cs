namespace GEST_BUS
{
    public partial class AutocarRuta
    {
        protected global::Telerik.Web.UI.RadGrid gridAutocarRuta;

        protected global::System.Web.UI.WebControls.DropDownList cbAutocar;

        protected global::System.Web.UI.WebControls.DropDownList cbRuta;

        protected global::System.Web.UI.WebControls.DropDownList cbConductor;

        protected global::Telerik.Web.UI.RadDatePicker datePickerFecha;
    }
}
