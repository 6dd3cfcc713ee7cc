<%@ Page Title="Historial médico" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForHistorial.aspx.cs" Inherits="TeltaLin.ForHistorial" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del historial médico" /></h2>
    <table>
        <tr><td>Id del historial</td><td><asp:TextBox ID="txtIdHistorial" runat="server" /></td></tr>
        <tr><td>Id del paciente</td><td><asp:TextBox ID="txtIdPaciente" runat="server" /></td></tr>
        <tr><td>Fecha de consulta (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFechaConsulta" runat="server" /></td></tr>
        <tr><td>Síntomas</td><td><asp:TextBox ID="txtSintomas" runat="server" /></td></tr>
        <tr><td>Diagnóstico</td><td><asp:TextBox ID="txtDiagnostico" runat="server" /></td></tr>
        <tr><td>Tratamiento sugerido</td><td><asp:TextBox ID="txtTratamientoSugerido" runat="server" /></td></tr>
        <tr><td>Observaciones</td><td><asp:TextBox ID="txtObservaciones" runat="server" /></td></tr>
        <tr><td>Id del médico</td><td><asp:TextBox ID="txtIdMedico" runat="server" /></td></tr>
        <tr><td>Psicólogo</td><td><asp:TextBox ID="txtPsicologo" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
