<%@ Page Title="Datos del pago" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForPago.aspx.cs" Inherits="TeltaLin.ForPago" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del pago" /></h2>
    <table>
        <tr><td>Id del pago</td><td><asp:TextBox ID="txtIdPago" runat="server" /></td></tr>
        <tr><td>Monto</td><td><asp:TextBox ID="txtMonto" runat="server" /></td></tr>
        <tr><td>Fecha (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFecha" runat="server" /></td></tr>
        <tr><td>Método de pago</td><td><asp:TextBox ID="txtMetodoPago" runat="server" /></td></tr>
        <tr><td>Id del tratamiento</td><td><asp:TextBox ID="txtIdTratamiento" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
