<%@ Page Title="Datos del consultorio" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForConsultorio.aspx.cs" Inherits="TeltaLin.ForConsultorio" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del consultorio" /></h2>
    <table>
        <tr><td>Id del consultorio</td><td><asp:TextBox ID="txtIdConsultorio" runat="server" /></td></tr>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Ubicación</td><td><asp:TextBox ID="txtUbicacion" runat="server" /></td></tr>
        <tr><td>Activo (1 = sí, 0 = no)</td><td><asp:TextBox ID="txtActivo" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
