<%@ Page Title="Eventos" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Dashboard.aspx.cs" Inherits="GEST_BUS.Dashboard" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadScriptManager ID="RadScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:Timer ID="Timer1" runat="server" Interval="10000" OnTick="Timer1_Tick" />
            <telerik:RadListBox ID="RadListBox1" runat="server" DataTextField="Evento" DataValueField="IdEventoAutocarRuta" Rows="15" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
