namespace GEST_BUS
{
    public partial class Conductores
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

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

        protected global::System.Web.UI.WebControls.TextBox txtPassword;

        protected global::System.Web.UI.WebControls.TextBox txtCuentaTwitter;

        protected global::System.Web.UI.WebControls.TextBox txtCuentaFacebook;

        protected global::System.Web.UI.WebControls.CheckBox checkAdmin;

        protected global::System.Web.UI.WebControls.Button btnLimpiar;

        protected global::System.Web.UI.WebControls.Button btnGuardar;

        protected global::System.Web.UI.WebControls.TextBox txtBuscar;

        protected global::System.Web.UI.WebControls.Button btnBuscar;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.DataList DataList1;
    }
}
