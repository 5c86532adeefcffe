<%@ Page Title="Generador de rutas" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="GeneradorRutas.aspx.cs" Inherits="GEST_BUS.GeneradorRutas" %>
<%@ Register Src="~/RouteGenerator.ascx" TagPrefix="uc" TagName="RouteGenerator" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel3" runat="server">
        <ContentTemplate>
            <asp:Panel ID="Panel3" runat="server">
                Origen <asp:TextBox ID="txtOrigen" runat="server" AutoPostBack="true" OnTextChanged="txtOrigen_TextChanged" />
                Destino <asp:TextBox ID="txtDestino" runat="server" AutoPostBack="true" OnTextChanged="txtDestino_TextChanged" />
                <asp:Panel ID="PanelPuntosPaso" runat="server">
                    Puntos de paso
                    <asp:TextBox ID="txtPuntoPaso1" runat="server" AutoPostBack="true" OnTextChanged="TextBox1_TextChanged" />
                    <asp:TextBox ID="txtPuntoPaso2" runat="server" AutoPostBack="true" Visible="false" OnTextChanged="txtPuntoPaso2_TextChanged" />
                    <asp:TextBox ID="txtPuntoPaso3" runat="server" AutoPostBack="true" Visible="false" OnTextChanged="txtPuntoPaso3_TextChanged" />
                    <asp:TextBox ID="txtPuntoPaso4" runat="server" AutoPostBack="true" Visible="false" OnTextChanged="txtPuntoPaso4_TextChanged" />
                    <asp:TextBox ID="txtPuntoPaso5" runat="server" AutoPostBack="true" Visible="false" OnTextChanged="txtPuntoPaso5_TextChanged" />
                    <asp:TextBox ID="txtPuntoPaso6" runat="server" AutoPostBack="true" Visible="false" OnTextChanged="txtPuntoPaso6_TextChanged" />
                </asp:Panel>
                <asp:Button ID="Button3" runat="server" Text="Guardar ruta" OnClick="btnGuardar_Click1" />
                <asp:Button ID="Button2" runat="server" Text="Nueva ruta" OnClick="Button2_Click" />
            </asp:Panel>
            <asp:Panel ID="Panel1" runat="server">
                <cc1:GMap ID="GMap1" runat="server" />
            </asp:Panel>
        </ContentTemplate>
    </asp:UpdatePanel>
    <uc:RouteGenerator ID="RouteGenerator" runat="server" />
    <fieldset>
        <asp:Button ID="btnGenerar" runat="server" Text="Generar" OnClick="btnGenerar_Click" />
        <asp:Button ID="btnSegPuntos" runat="server" Text="Seguir puntos" OnClick="btnSegPuntos_Click" />
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="Label2" runat="server" />
    </fieldset>
</asp:Content>
