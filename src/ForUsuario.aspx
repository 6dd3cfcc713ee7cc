<%@ Page Title="Datos del usuario" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForUsuario.aspx.cs" Inherits="TeltaLin.ForUsuario" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del usuario" /></h2>
    <table>
        <tr><td>Id del usuario</td><td><asp:TextBox ID="txtIdUsuario" runat="server" /></td></tr>
        <tr><td>Nombre de usuario</td><td><asp:TextBox ID="txtNombreUsuario" runat="server" /></td></tr>
        <tr><td>Correo</td><td><asp:TextBox ID="txtCorreo" runat="server" /></td></tr>
        <tr><td>Contraseña</td><td><asp:TextBox ID="txtContrasenaHash" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
