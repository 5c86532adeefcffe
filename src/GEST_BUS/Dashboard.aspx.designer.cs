namespace GEST_BUS
{
    public partial class Dashboard
    {
        protected global::Telerik.Web.UI.RadScriptManager RadScriptManager1;

        protected global::System.Web.UI.Timer Timer1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::Telerik.Web.UI.RadListBox RadListBox1;
    }
}
