<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Mapa.ascx.cs" Inherits="Autocar_ServiceLocator.Mapa" %>
<asp:TextBox ID="txtRuta1" runat="server" />
<asp:TextBox ID="txtRuta2" runat="server" />
<input type="button" id="bt_Go" value="Ir" />
<asp:Panel ID="Panel1" runat="server">
    <cc1:GMap ID="GMap1" runat="server" OnLoad="GMap1_Load" />
</asp:Panel>
<div id="div_directions"></div>
