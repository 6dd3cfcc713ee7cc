<%@ Page Title="Pacientes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Paciente_existente.aspx.cs" Inherits="TeltaLin.Paciente_existente" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Pacientes</h2>
    <table>
        <tr><td><asp:Label ID="lblId_Expediente" runat="server" Text="Id del expediente" /></td><td><asp:TextBox ID="txtId_Expediente" runat="server" /></td></tr>
        <tr><td><asp:Label ID="Label1" runat="server" Text="Nombre del paciente" /></td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
    </table>
    <asp:Button ID="Button1" runat="server" Text="Paciente existente" OnClick="agregar1" />
    <asp:Button ID="Button2" runat="server" Text="Paciente nuevo" OnClick="agregar2" />
</asp:Content>
