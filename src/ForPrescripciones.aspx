<%@ Page Title="Prescripción" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForPrescripciones.aspx.cs" Inherits="TeltaLin.ForPrescripciones" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2><asp:Label ID="Label1" runat="server" Text="Datos de la prescripción" /></h2>
    <table>
        <tr><td>Id de la prescripción</td><td><asp:TextBox ID="txtIdPrescripcion" runat="server" /></td></tr>
        <tr><td>Id del expediente</td><td><asp:TextBox ID="txtIdExpediente" runat="server" /></td></tr>
        <tr><td>Id del médico</td><td><asp:TextBox ID="txtIdMedico" runat="server" /></td></tr>
        <tr><td>Id del tratamiento</td><td><asp:TextBox ID="txtIdTratamiento" runat="server" /></td></tr>
        <tr><td>Fecha de prescripción (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFechaPrescripcion" runat="server" /></td></tr>
        <tr><td>Fecha de inicio (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFechaInicio" runat="server" /></td></tr>
        <tr><td>Fecha de fin (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFechaFin" runat="server" /></td></tr>
        <tr><td>Observaciones</td><td><asp:TextBox ID="txtObservaciones" runat="server" /></td></tr>
        <tr><td>Estado</td><td><asp:TextBox ID="txtEstado" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
