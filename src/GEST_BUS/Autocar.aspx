<%@ Page Title="Autocares" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Autocar.aspx.cs" Inherits="GEST_BUS.Autocar" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <fieldset>
        Matrícula <asp:TextBox ID="txtMatricula" runat="server" />
        Marca <asp:DropDownList ID="cbMarca" runat="server" />
        Modelo <asp:TextBox ID="txtModelo" runat="server" />
        Póliza de seguro <asp:TextBox ID="txtNumPolizaSeguro" runat="server" />
        Aseguradora <asp:TextBox ID="txtAseguradora" runat="server" />
        <asp:Button ID="btnGuardar" runat="server" Text="Guardar" OnClick="btnGuardar_Click" />
    </fieldset>
    <asp:TextBox ID="txtBuscar" runat="server" />
    <asp:Button ID="btnBuscar" runat="server" Text="Buscar" OnClick="btnBuscar_Click" />
    <telerik:RadGrid ID="RadGrid1" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Matricula" HeaderText="Matrícula" />
            <asp:BoundField DataField="Marca" HeaderText="Marca" />
            <asp:BoundField DataField="Modelo" HeaderText="Modelo" />
            <asp:BoundField DataField="NumPolizaSeguro" HeaderText="Póliza" />
            <asp:BoundField DataField="Aseguradora" HeaderText="Aseguradora" />
            <asp:TemplateField>
                <ItemTemplate>
                    <asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/img/editar.png" AlternateText="Editar" CommandArgument='<%# Eval("IdAutocar") %>' OnClick="ImageButton1_Click" />
                    <asp:ImageButton ID="delete" runat="server" ImageUrl="~/img/borrar.png" AlternateText="Eliminar" CommandArgument='<%# Eval("IdAutocar") %>' OnClick="delete_Click" />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </telerik:RadGrid>
</asp:Content>
