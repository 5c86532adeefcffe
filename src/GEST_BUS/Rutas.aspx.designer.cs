namespace GEST_BUS
{
    public partial class Rutas
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.TextBox txtOrigen;

        protected global::System.Web.UI.WebControls.TextBox txtDestino;

        protected global::System.Web.UI.WebControls.Button btnGuardar;

        protected global::Telerik.Web.UI.RadGrid RadGrid1;

        protected global::System.Web.UI.WebControls.TextBox tbInicioOculto;

        protected global::System.Web.UI.WebControls.TextBox tbDestionOculto;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::Subgurim.Controles.GMap GMap1;

        protected global::System.Web.UI.WebControls.Panel Panel2;
    }
}
