namespace GEST_BUS
{
    public partial class Autocar
    {
        protected global::Telerik.Web.UI.RadGrid RadGrid1;

        protected global::System.Web.UI.WebControls.DropDownList cbMarca;

        protected global::System.Web.UI.WebControls.TextBox txtMatricula;

        protected global::System.Web.UI.WebControls.TextBox txtModelo;

        protected global::System.Web.UI.WebControls.TextBox txtNumPolizaSeguro;

        protected global::System.Web.UI.WebControls.TextBox txtAseguradora;

        protected global::System.Web.UI.WebControls.TextBox txtBuscar;
    }
}
