namespace GEST_BUS
{
    public partial class RecordarContraseña
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
