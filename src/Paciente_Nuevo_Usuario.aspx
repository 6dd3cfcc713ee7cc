<%@ Page Title="Nuevo paciente" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Paciente_Nuevo_Usuario.aspx.cs" Inherits="TeltaLin.Paciente_Nuevo_Usuario" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Crear cuenta de paciente</h2>
    <table>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Apellido paterno</td><td><asp:TextBox ID="txtApellidoP" runat="server" /></td></tr>
        <tr><td>Apellido materno</td><td><asp:TextBox ID="txtApellidoM" runat="server" /></td></tr>
        <tr><td>Fecha de nacimiento</td><td><asp:TextBox ID="txtFechaNacimiento" runat="server" /></td></tr>
        <tr><td>Sexo</td><td>
            <asp:DropDownList ID="ddlSexo" runat="server">
                <asp:ListItem Text="Seleccione" Value="" />
                <asp:ListItem Text="Femenino" Value="Femenino" />
                <asp:ListItem Text="Masculino" Value="Masculino" />
            </asp:DropDownList></td></tr>
        <tr><td>Teléfono</td><td><asp:TextBox ID="txtTelefono" runat="server" /></td></tr>
        <tr><td>CURP</td><td><asp:TextBox ID="txtCURP" runat="server" MaxLength="18" /></td></tr>
        <tr><td>Correo</td><td><asp:TextBox ID="txtCorreo" runat="server" /></td></tr>
        <tr><td>Especialidad deseada</td><td><asp:TextBox ID="txtEspecialidad" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Crear cuenta" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btn_Regresar" runat="server" Text="Regresar" PostBackUrl="~/Validar_pacienteNE.aspx" />
</asp:Content>
