<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Lock.aspx.cs" Inherits="GEST_BUS.Lock" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>GEST_BUS - Pantalla bloqueada</title></head>
<body>
    <p>Pantalla bloqueada.</p>
    <a href="Login.aspx">Iniciar sesión</a>
</body>
</html>
