<%@ Page Title="Diagnóstico" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForDiagnostico.aspx.cs" Inherits="TeltaLin.ForDiagnostico" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del diagnóstico" /></h2>
    <table>
        <tr><td>Id del diagnóstico</td><td><asp:TextBox ID="txtIdDiagnostico" runat="server" /></td></tr>
        <tr><td>Descripción</td><td><asp:TextBox ID="txtDescripcion" runat="server" /></td></tr>
        <tr><td>Fecha (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFecha" runat="server" /></td></tr>
        <tr><td>Id del expediente</td><td><asp:TextBox ID="txtIdExpediente" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
