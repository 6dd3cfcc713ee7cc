<%@ Page Title="Administrador" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="AdministradorVis.aspx.cs" Inherits="TeltaLin.AdministradorVis" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Bienvenido, <asp:Label ID="lblUsuario" runat="server" /></h2>
    <asp:Image ID="imgClinica" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Clínica TeltaLin" />
    <h3>Listas</h3>
    <ul>
        <li><a href="CitasAdmin.aspx">Citas</a></li>
        <li><a href="ConsultorioAdmin.aspx">Consultorios</a></li>
        <li><a href="PagoAdmin.aspx">Pagos</a></li>
        <li><a href="ResultadosLaboratorioAdmin.aspx">Resultados de laboratorio</a></li>
        <li><a href="UsuarioAdmin.aspx">Usuarios</a></li>
        <li><a href="MedicoAdmin.aspx">Médicos</a></li>
        <li><a href="LaboratoristaAdmin.aspx">Laboratoristas</a></li>
    </ul>
    <h3>Registros</h3>
    <ul>
        <li><a href="Paciente_Nuevo.aspx">Pacientes</a></li>
        <li><a href="Medico.aspx">Médicos</a></li>
        <li><a href="Citas.aspx">Citas</a></li>
        <li><a href="Consultorios.aspx">Consultorios</a></li>
        <li><a href="Diagnostico.aspx">Diagnósticos</a></li>
        <li><a href="Expediente.aspx">Expedientes</a></li>
        <li><a href="Antecedentes.aspx">Antecedentes</a></li>
        <li><a href="Detalles_Tratamiento.aspx">Detalles de tratamiento</a></li>
        <li><a href="Prescripciones.aspx">Prescripciones</a></li>
        <li><a href="Resultados_Laboratorio.aspx">Resultados de laboratorio</a></li>
        <li><a href="Recepcion.aspx">Recepción</a></li>
        <li><a href="Roles.aspx">Roles</a></li>
        <li><a href="Permisos.aspx">Permisos</a></li>
        <li><a href="Rol_Permisos.aspx">Permisos por rol</a></li>
        <li><a href="Usuario_Roles.aspx">Roles por usuario</a></li>
    </ul>
</asp:Content>
