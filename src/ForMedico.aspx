<%@ Page Title="Datos del médico" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForMedico.aspx.cs" Inherits="TeltaLin.ForMedico" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del médico" /></h2>
    <table>
        <tr><td>Id del médico</td><td><asp:TextBox ID="txtIdMedico" runat="server" /></td></tr>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Apellido paterno</td><td><asp:TextBox ID="txtApellidoPaterno" runat="server" /></td></tr>
        <tr><td>Apellido materno</td><td><asp:TextBox ID="txtApellidoMaterno" runat="server" /></td></tr>
        <tr><td>Especialidad</td><td><asp:TextBox ID="txtEspecilidad" runat="server" /></td></tr>
        <tr><td>Teléfono</td><td><asp:TextBox ID="txtTelefono" runat="server" /></td></tr>
        <tr><td>Correo</td><td><asp:TextBox ID="txtCorreo" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
