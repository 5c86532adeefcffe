<%@ Page Title="Localizador" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="AutocarLocator.aspx.cs" Inherits="GEST_BUS.AutocarLocator" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Timer ID="Timer1" runat="server" Interval="10000" OnTick="Timer1_Tick" />
            <cc1:GMap ID="GMap1" runat="server" />
            <asp:Panel ID="Panel1" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
