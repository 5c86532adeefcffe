<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="GEST_BUS.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>GEST_BUS - Iniciar sesión</title></head>
<body>
    <form id="loginform" runat="server">
        <asp:TextBox ID="txtEmail" runat="server" />
        <asp:TextBox ID="txtContraseña" runat="server" TextMode="Password" />
        <asp:Button ID="btnIniciarSesion" runat="server" Text="Iniciar sesión" OnClick="btnIniciarSesion_Click" />
        <a href="RecordarContrase_a.aspx">¿Olvidó su contraseña?</a>
    </form>
</body>
</html>
