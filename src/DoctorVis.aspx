<%@ Page Title="Médicos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="DoctorVis.aspx.cs" Inherits="TeltaLin._DoctorVis" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Bienvenido, <asp:Label ID="lblUsuario" runat="server" /></h2>
    <asp:Image ID="imgClinica" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Clínica TeltaLin" />
    <ul>
        <li><a href="PacienteDoc.aspx">Pacientes</a></li>
        <li><a href="CitasDoc.aspx">Citas</a></li>
        <li><a href="ExpedienteDoc.aspx">Expedientes</a></li>
        <li><a href="DiagnosticoDoc.aspx">Diagnósticos</a></li>
        <li><a href="AntecedentesDoc.aspx">Antecedentes</a></li>
        <li><a href="DetalleDoc.aspx">Detalles de tratamiento</a></li>
        <li><a href="PrescripcionesDoc.aspx">Prescripciones</a></li>
        <li><a href="ProcedimientoDoc.aspx">Procedimientos</a></li>
        <li><a href="SesionDoc.aspx">Sesiones terapéuticas</a></li>
        <li><a href="TratamientoDoc1.aspx">Tratamientos</a></li>
        <li><a href="ResultadoDoc1.aspx">Resultados de laboratorio</a></li>
        <li><a href="HistorialDoc.aspx">Historial médico</a></li>
    </ul>
</asp:Content>
