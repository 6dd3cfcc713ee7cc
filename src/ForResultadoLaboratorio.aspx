<%@ Page Title="Resultado de laboratorio" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForResultadoLaboratorio.aspx.cs" Inherits="TeltaLin.ForResultadoLaboratorio" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos del resultado de laboratorio" /></h2>
    <table>
        <tr><td>Id del resultado</td><td><asp:TextBox ID="txtIdResultado" runat="server" /></td></tr>
        <tr><td>Tipo de estudio</td><td><asp:TextBox ID="txtTipoEstudio" runat="server" /></td></tr>
        <tr><td>Resultado</td><td><asp:TextBox ID="txtResultado" runat="server" /></td></tr>
        <tr><td>Fecha (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFecha" runat="server" /></td></tr>
        <tr><td>Id del paciente</td><td><asp:TextBox ID="txtIdPaciente" runat="server" /></td></tr>
        <tr><td>Id del laboratorista</td><td><asp:TextBox ID="txtIdLaboratorista" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
