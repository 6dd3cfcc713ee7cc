<%@ Page Title="Tratamiento" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForTratamiento.aspx.cs" Inherits="TeltaLin.ForTratamiento" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del tratamiento" /></h2>
    <table>
        <tr><td>Id del tratamiento</td><td><asp:TextBox ID="txtIdTratamiento" runat="server" /></td></tr>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Descripción</td><td><asp:TextBox ID="txtDescripcion" runat="server" /></td></tr>
        <tr><td>Fecha de inicio (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFechaInicio" runat="server" /></td></tr>
        <tr><td>Fecha de fin (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFechaFin" runat="server" /></td></tr>
        <tr><td>Id del paciente</td><td><asp:TextBox ID="txtIdPaciente" runat="server" /></td></tr>
        <tr><td>Id del médico</td><td><asp:TextBox ID="txtIdMedico" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
