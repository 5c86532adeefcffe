namespace GEST_BUS
{
    public partial class Login
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm loginform;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.TextBox txtContraseña;
        protected global::System.Web.UI.WebControls.Button btnIniciarSesion;
    }
}
