namespace GEST_BUS
{
    public partial class Index
    {
        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::System.Web.UI.Timer Timer1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Subgurim.Controles.GMap GMap1;

        protected global::Telerik.Web.UI.RadGrid gridUsuarios;

        protected global::Telerik.Web.UI.RadGrid gridPasajeros;

        protected global::Telerik.Web.UI.RadGrid gridRutas;

        protected global::Telerik.Web.UI.RadGrid gridAutocares;
    }
}
