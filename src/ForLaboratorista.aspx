<%@ Page Title="Datos del laboratorista" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForLaboratorista.aspx.cs" Inherits="TeltaLin.ForLaboratorista" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del laboratorista" /></h2>
    <table>
        <tr><td>Id del laboratorista</td><td><asp:TextBox ID="txtIdLaboratorista" runat="server" /></td></tr>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Correo</td><td><asp:TextBox ID="txtCorreo" runat="server" /></td></tr>
        <tr><td>Teléfono</td><td><asp:TextBox ID="txtTelefono" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
