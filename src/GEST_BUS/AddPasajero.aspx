<%@ Page Title="Pasajeros" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="AddPasajero.aspx.cs" Inherits="GEST_BUS.AddPasajero" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <fieldset>
        Fecha de nacimiento <telerik:RadDatePicker ID="RadDatePicker1" runat="server" />
        Nombre <asp:TextBox ID="txtNombre" runat="server" />
        NIF <asp:TextBox ID="txtNIF" runat="server" />
        País <asp:TextBox ID="txtPais" runat="server" />
        Provincia <asp:TextBox ID="txtProvincia" runat="server" />
        Localidad <asp:TextBox ID="txtLocalidad" runat="server" />
        CP <asp:TextBox ID="txtCP" runat="server" />
        Dirección <asp:TextBox ID="txtDireccion" runat="server" />
        Teléfono fijo <asp:TextBox ID="txtTelefonoFijo" runat="server" />
        Teléfono móvil <asp:TextBox ID="txtTlfMovil" runat="server" />
        Email <asp:TextBox ID="txtEmail" runat="server" />
        <asp:Button ID="btnLimpiar" runat="server" Text="Limpiar" OnClick="btnLimpiar_Click" />
        <asp:Button ID="btnGuardar" runat="server" Text="Guardar" OnClick="btnGuardar_Click" />
    </fieldset>
    <asp:Label ID="lblError" runat="server" EnableViewState="false" />
    <asp:TextBox ID="txtBuscar" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" Text="Buscar" OnClick="btnBuscar_Click" />
    <asp:DataList ID="DataList1" runat="server">
        <ItemTemplate>
            <%# Eval("Nombre") %> · <%# Eval("NIF") %> · <%# Eval("Localidad") %> · <%# Eval("Email") %>
            <asp:DropDownList ID="cbAutocarRuta1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cbAutocarRuta1_SelectedIndexChanged" />
            <asp:DropDownList ID="cbAutocarRuta2" runat="server" />
            <asp:Button ID="btnAniadirRuta" runat="server" Text="Añadir a la ruta" CommandArgument='<%# Eval("IdPasajero") %>' OnClick="btnAniadirRuta_Click" />
            <asp:Button ID="btnEditar" runat="server" Text="Editar" CommandArgument='<%# Eval("IdPasajero") %>' OnCommand="btnEditar_Command" />
            <asp:Button ID="btnEliminar" runat="server" Text="Eliminar" CommandArgument='<%# Eval("IdPasajero") %>' OnCommand="btnEliminar_Command" />
        </ItemTemplate>
    </asp:DataList>
</asp:Content>
