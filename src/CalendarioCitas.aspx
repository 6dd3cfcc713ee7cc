<%@ Page Title="Agendar cita" Language="C#" AutoEventWireup="true" CodeBehind="CalendarioCitas.aspx.cs" Inherits="TeltaLin.CalendarioCitas" %>

<!DOCTYPE html>
<html lang="es">
<head runat="server">
    <meta charset="utf-8" />
    <title>Agendar cita</title>
    <style>
        .horario-btn { margin: 2px; }
        .disponible { background-color: #dff0d8; }
        .ocupado { background-color: #f2dede; color: #999999; }
        .horario-seleccionado { background-color: #337ab7; color: #ffffff; }
    </style>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <h2>Agendar cita</h2>
        <p>Médico:
            <asp:DropDownList ID="ddlMedicos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlMedicos_SelectedIndexChanged" />
        </p>
        <asp:Calendar ID="Calendar1" runat="server" OnSelectionChanged="Calendar1_SelectionChanged" />
        <asp:HiddenField ID="hfHoraSeleccionada" runat="server" />
        <asp:HiddenField ID="hfFechaSeleccionada" runat="server" />
        <h3>Horarios</h3>
        <asp:Panel ID="PanelHorarios" runat="server" />
        <p><asp:Button ID="btnAgendar" runat="server" Text="Agendar" OnClick="btnAgendar_Click" /></p>
        <p><asp:Label ID="lblMensaje" runat="server" /></p>
    </form>
</body>
</html>
