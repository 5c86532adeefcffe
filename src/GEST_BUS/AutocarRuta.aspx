<%@ Page Title="Asignaciones" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="AutocarRuta.aspx.cs" Inherits="GEST_BUS.AutocarRuta" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <fieldset>
        Fecha <telerik:RadDatePicker ID="datePickerFecha" runat="server" />
        Autocar <asp:DropDownList ID="cbAutocar" runat="server" />
        Ruta <asp:DropDownList ID="cbRuta" runat="server" />
        Conductor <asp:DropDownList ID="cbConductor" runat="server" />
        <asp:Button ID="btnLimpiar" runat="server" Text="Limpiar" OnClick="btnLimpiar_Click" />
        <asp:Button ID="btnGuardar" runat="server" Text="Guardar" OnClick="btnGuardar_Click" />
    </fieldset>
    <telerik:RadGrid ID="gridAutocarRuta" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Nombre" HeaderText="Asignación" />
            <asp:BoundField DataField="Conductor" HeaderText="Conductor" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:ImageButton ID="Editar" runat="server" ImageUrl="~/img/editar.png" AlternateText="Editar" CommandArgument='<%# Eval("IdAutocarRuta") %>' OnClick="Editar_Click" />
                    <asp:ImageButton ID="Borrar" runat="server" ImageUrl="~/img/borrar.png" AlternateText="Borrar" CommandArgument='<%# Eval("IdAutocarRuta") %>' OnClick="Borrar_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </telerik:RadGrid>
</asp:Content>
