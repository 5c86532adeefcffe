namespace GEST_BUS
{
    public partial class Agenda
    {
        protected global::Telerik.Web.UI.RadScheduler RadScheduler1;

        protected global::System.Web.UI.WebControls.TextBox txtTituloEvento;

        protected global::System.Web.UI.WebControls.TextBox txtDescripcion;

        protected global::Telerik.Web.UI.RadDatePicker datFechaDesde;

        protected global::Telerik.Web.UI.RadDatePicker datFechaHasta;

        protected global::System.Web.UI.WebControls.RadioButton RadioButton1;

        protected global::System.Web.UI.WebControls.RadioButton Azul;

        protected global::System.Web.UI.WebControls.RadioButton Naranja;

        protected global::System.Web.UI.WebControls.RadioButton Verde;

        protected global::System.Web.UI.WebControls.RadioButton AzulLight;

        protected global::System.Web.UI.WebControls.RadioButton Rojo;

        protected global::System.Web.UI.WebControls.HiddenField hiddenTipoEvento;

        protected global::System.Web.UI.WebControls.Button btnGuardarEvento;

        protected global::System.Web.UI.WebControls.Button btnNoEditar;

        protected global::System.Web.UI.WebControls.Label PanelInformativo;
    }
}
