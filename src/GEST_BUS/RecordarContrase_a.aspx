<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RecordarContrase_a.aspx.cs" Inherits="GEST_BUS.RecordarContraseña" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>GEST_BUS - Recordar contraseña</title></head>
<body>
    <form id="form1" runat="server">
        <p>Recordar contraseña</p>
        <a href="Login.aspx">Volver</a>
    </form>
</body>
</html>
