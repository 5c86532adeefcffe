<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RouteGenerator.ascx.cs" Inherits="GEST_BUS.RouteGenerator" %>
<asp:Button ID="Button1" runat="server" Text="Ver indicaciones" OnClick="Button1_Click" />
<cc1:GMap ID="GMap1" runat="server" />
<asp:Panel ID="Panel1" runat="server" />
