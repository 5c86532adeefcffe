<%@ Page Title="Rutas" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Rutas.aspx.cs" Inherits="GEST_BUS.Rutas" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <fieldset>
        Origen <asp:TextBox ID="txtOrigen" runat="server" />
        Destino <asp:TextBox ID="txtDestino" runat="server" />
        <asp:Button ID="btnGuardar" runat="server" Text="Guardar" OnClick="btnGuardar_Click" />
        <input type="button" id="bt_Go" value="Ir" />
        <input type="button" id="btn_go2" value="Ver ruta" />
        <asp:TextBox ID="tbInicioOculto" runat="server" style="display:none" />
        <asp:TextBox ID="tbDestionOculto" runat="server" style="display:none" />
    </fieldset>
    <asp:Panel ID="Panel1" runat="server">
        <cc1:GMap ID="GMap1" runat="server" />
        <div id="div_directions"></div>
    </asp:Panel>
    <asp:Panel ID="Panel2" runat="server">
        <telerik:RadGrid ID="RadGrid1" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="Nombre" HeaderText="Ruta" />
                <asp:TemplateField>
                    <ItemTemplate>
                        <asp:ImageButton ID="btnVerRuta" runat="server" ImageUrl="~/img/editar.png" AlternateText="Ver" CommandArgument='<%# Eval("IdRuta") %>' OnClick="getRuta_Click" />
                    </ItemTemplate>
                </asp:TemplateField>
            </Columns>
        </telerik:RadGrid>
    </asp:Panel>
</asp:Content>
