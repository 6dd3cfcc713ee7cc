<%@ Page Title="Sesión terapéutica" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForSesion.aspx.cs" Inherits="TeltaLin.ForSesion" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos de la sesión terapéutica" /></h2>
    <table>
        <tr><td>Id de la sesión</td><td><asp:TextBox ID="txtIdSesion" runat="server" /></td></tr>
        <tr><td>Id del paciente</td><td><asp:TextBox ID="txtIdPaciente" runat="server" /></td></tr>
        <tr><td>Id del psicólogo</td><td><asp:TextBox ID="txtIdPsicologo" runat="server" /></td></tr>
        <tr><td>Fecha (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFecha" runat="server" /></td></tr>
        <tr><td>Observaciones</td><td><asp:TextBox ID="txtObservaciones" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
