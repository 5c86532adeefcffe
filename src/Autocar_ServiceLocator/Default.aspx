<%@ Page Language="C#" %>
<%@ Register Src="~/Mapa.ascx" TagPrefix="uc" TagName="Mapa" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Autocar Service Locator</title></head>
<body>
    <form id="form1" runat="server">
        <uc:Mapa ID="Mapa1" runat="server" />
    </form>
</body>
</html>
