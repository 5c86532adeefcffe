namespace GEST_BUS
{
    public partial class AddPasajero
    {
        protected global::System.Web.UI.WebControls.DataList DataList1;

        protected global::Telerik.Web.UI.RadDatePicker RadDatePicker1;

        protected global::System.Web.UI.WebControls.TextBox txtNombre;

        protected global::System.Web.UI.WebControls.TextBox txtNIF;

        protected global::System.Web.UI.WebControls.TextBox txtPais;

        protected global::System.Web.UI.WebControls.TextBox txtProvincia;

        protected global::System.Web.UI.WebControls.TextBox txtLocalidad;

        protected global::System.Web.UI.WebControls.TextBox txtCP;

        protected global::System.Web.UI.WebControls.TextBox txtDireccion;

        protected global::System.Web.UI.WebControls.TextBox txtTelefonoFijo;

        protected global::System.Web.UI.WebControls.TextBox txtTlfMovil;

        protected global::System.Web.UI.WebControls.TextBox txtEmail;

        protected global::System.Web.UI.WebControls.TextBox txtBuscar;

        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
