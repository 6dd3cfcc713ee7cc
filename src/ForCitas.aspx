<%@ Page Title="Cita" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForCitas.aspx.cs" Inherits="TeltaLin.ForCitas" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Datos de la cita</h2>
    <table>
        <tr><td>Id de la cita</td><td><asp:TextBox ID="txtIdCita" runat="server" /></td></tr>
        <tr><td>Fecha (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFecha" runat="server" /></td></tr>
        <tr><td>Hora (hh:mm)</td><td><asp:TextBox ID="txtHora" runat="server" /></td></tr>
        <tr><td>Motivo</td><td><asp:TextBox ID="txtMotivo" runat="server" /></td></tr>
        <tr><td>Id del paciente</td><td><asp:TextBox ID="txtIdPaciente" runat="server" /></td></tr>
        <tr><td>Id del médico</td><td><asp:TextBox ID="txtIdMedico" runat="server" /></td></tr>
        <tr><td>Id del consultorio</td><td><asp:TextBox ID="txtIdConsultorio" runat="server" /></td></tr>
        <tr><td>Servicio</td><td>
            <asp:DropDownList ID="ddlServicios" runat="server">
                <asp:ListItem Text="Consulta de fertilidad" />
                <asp:ListItem Text="Inseminación artificial" />
                <asp:ListItem Text="Fertilización in vitro" />
                <asp:ListItem Text="Ovodonación" />
            </asp:DropDownList>
        </td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
