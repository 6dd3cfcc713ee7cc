<%@ Page Title="Procedimiento" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForProcedimiento.aspx.cs" Inherits="TeltaLin.ForProcedimiento" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del procedimiento" /></h2>
    <table>
        <tr><td>Id del procedimiento</td><td><asp:TextBox ID="txtIdProcedimiento" runat="server" /></td></tr>
        <tr><td>Id del tratamiento</td><td><asp:TextBox ID="txtIdTratamiento" runat="server" /></td></tr>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Descripción</td><td><asp:TextBox ID="txtDescripcion" runat="server" /></td></tr>
        <tr><td>Fecha (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFecha" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
