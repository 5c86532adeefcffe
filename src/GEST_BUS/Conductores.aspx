<%@ Page Title="Conductores" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Conductores.aspx.cs" Inherits="GEST_BUS.Conductores" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <fieldset>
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
        Contraseña <asp:TextBox ID="txtPassword" runat="server" />
        Twitter <asp:TextBox ID="txtCuentaTwitter" runat="server" />
        Facebook <asp:TextBox ID="txtCuentaFacebook" runat="server" />
        <asp:CheckBox ID="checkAdmin" runat="server" Text="Administrador" />
        <asp:Button ID="btnLimpiar" runat="server" Text="Limpiar" OnClick="btnLimpiar_Click" />
        <asp:Button ID="btnGuardar" runat="server" Text="Guardar" OnClick="btnGuardar_Click" />
    </fieldset>
    <asp:TextBox ID="txtBuscar" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" Text="Buscar" OnClick="btnBuscar_Click" />
    <asp:Panel ID="Panel1" runat="server">
        <asp:DataList ID="DataList1" runat="server">
            <ItemTemplate>
                <%# Eval("Nombre") %> · <%# Eval("NIF") %> · <%# Eval("Localidad") %> · <%# Eval("Email") %>
                <asp:Button ID="btnEditar" runat="server" Text="Editar" CommandArgument='<%# Eval("IdUsuario") %>' OnClick="btnEditar_Click" />
                <asp:Button ID="btnEliminar" runat="server" Text="Eliminar" CommandArgument='<%# Eval("IdUsuario") %>' OnClick="btnEliminar_Click" />
            </ItemTemplate>
        </asp:DataList>
    </asp:Panel>
</asp:Content>
