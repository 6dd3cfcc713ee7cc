<%@ Page Title="Datos de la cita" Language="C#" AutoEventWireup="true" CodeBehind="CitasFormulario.aspx.cs" Inherits="TeltaLin.CitasFormulario" %>

<!DOCTYPE html>
<html lang="es">
<head runat="server">
    <meta charset="utf-8" />
    <title>Datos de la cita</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Datos de la cita</h2>
        <p><asp:Label ID="lblPaciente" runat="server" Visible="false" /></p>
        <p><asp:Label ID="lblMedico" runat="server" /></p>
        <table>
            <tr><td>Fecha</td><td><asp:Label ID="lblFecha" runat="server" /></td></tr>
            <tr><td>Hora</td><td><asp:Label ID="lblHora" runat="server" /></td></tr>
            <tr><td>Consultorio</td><td><asp:DropDownList ID="ddlConsultorio" runat="server" /></td></tr>
            <tr><td>Motivo</td><td><asp:TextBox ID="txtMotivo" runat="server" TextMode="MultiLine" /></td></tr>
            <tr><td>Estado</td><td><asp:TextBox ID="txtEstado" runat="server" /></td></tr>
        </table>
        <asp:Button ID="btnCrearCita" runat="server" Text="Crear cita" OnClick="btnCrearCita_Click" />
        <asp:Button ID="btnPago" runat="server" Text="Pagar" OnClick="btnPago_Click" />
        <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
        <p><asp:Label ID="lblMensaje" runat="server" /></p>
    </form>
</body>
</html>
