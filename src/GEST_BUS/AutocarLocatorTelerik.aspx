<%@ Page Title="Localizador (Telerik)" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="AutocarLocatorTelerik.aspx.cs" Inherits="GEST_BUS.AutocarLocatorTelerik" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Timer ID="Timer1" runat="server" Interval="10000" OnTick="Timer1_Tick" />
            <telerik:RadMap ID="RadMap1" runat="server" />
            <asp:Label ID="lblConductor" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
