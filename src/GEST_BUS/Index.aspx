<%@ Page Title="Inicio" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Index.aspx.cs" Inherits="GEST_BUS.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
    <h2>Usuarios</h2>
    <telerik:RadGrid ID="gridUsuarios" runat="server" />
    <h2>Rutas</h2>
    <telerik:RadGrid ID="gridRutas" runat="server" />
    <h2>Autocares</h2>
    <telerik:RadGrid ID="gridAutocares" runat="server" />
    <h2>Pasajeros</h2>
    <telerik:RadGrid ID="gridPasajeros" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Timer ID="Timer1" runat="server" Interval="10000" OnTick="Timer1_Tick" />
            <cc1:GMap ID="GMap1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
