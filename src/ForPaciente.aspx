<%@ Page Title="Paciente" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForPaciente.aspx.cs" Inherits="TeltaLin.ForPaciente" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del paciente" /></h2>
    <table>
        <tr><td>Id del paciente</td><td><asp:TextBox ID="txtIdPaciente" runat="server" /></td></tr>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Apellido paterno</td><td><asp:TextBox ID="txtApellidoPaterno" runat="server" /></td></tr>
        <tr><td>Apellido materno</td><td><asp:TextBox ID="txtApellidoMaterno" runat="server" /></td></tr>
        <tr><td>Fecha de nacimiento</td><td><asp:TextBox ID="txtFechaNacimiento" runat="server" /></td></tr>
        <tr><td>Sexo</td><td><asp:TextBox ID="txtSexo" runat="server" /></td></tr>
        <tr><td>Teléfono</td><td><asp:TextBox ID="txtTelefono" runat="server" /></td></tr>
        <tr><td>CURP</td><td><asp:TextBox ID="txtCURP" runat="server" /></td></tr>
        <tr><td>Correo</td><td><asp:TextBox ID="txtCorreo" runat="server" /></td></tr>
        <tr><td>Fecha de registro</td><td><asp:TextBox ID="txtFechaRegistro" runat="server" /></td></tr>
        <tr><td>Especialidad deseada</td><td><asp:TextBox ID="txtEspecialidadDeseada" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
