<%@ Page Title="Agenda" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Agenda.aspx.cs" Inherits="GEST_BUS.Agenda" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <telerik:RadScheduler ID="RadScheduler1" runat="server" OnAppointmentClick="RadScheduler1_AppointmentClick"
        OnAppointmentDelete="RadScheduler1_AppointmentDelete" OnAppointmentDataBound="RadScheduler1_AppointmentDataBound" />
    <fieldset>
        Título <asp:TextBox ID="txtTituloEvento" runat="server" />
        Descripción <asp:TextBox ID="txtDescripcion" runat="server" TextMode="MultiLine" />
        Desde <telerik:RadDatePicker ID="datFechaDesde" runat="server" />
        Hasta <telerik:RadDatePicker ID="datFechaHasta" runat="server" />
        <asp:RadioButton ID="RadioButton1" runat="server" GroupName="color" Text="Gris" Checked="true" />
        <asp:RadioButton ID="Azul" runat="server" GroupName="color" Text="Azul" />
        <asp:RadioButton ID="Naranja" runat="server" GroupName="color" Text="Naranja" />
        <asp:RadioButton ID="Verde" runat="server" GroupName="color" Text="Verde" />
        <asp:RadioButton ID="AzulLight" runat="server" GroupName="color" Text="Azul claro" />
        <asp:RadioButton ID="Rojo" runat="server" GroupName="color" Text="Rojo" />
        <asp:HiddenField ID="hiddenTipoEvento" runat="server" Value="0" />
        <asp:Button ID="btnGuardarEvento" runat="server" Text="Guardar nuevo evento" OnClick="btnGuardarEvento_Click" />
        <asp:Button ID="btnNoEditar" runat="server" Text="No editar" Visible="false" OnClick="btnNoEditar_Click" />
    </fieldset>
    <asp:Label ID="PanelInformativo" runat="server" />
</asp:Content>
