<%@ Page Title="Ingreso de pacientes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Validar_pacienteNE.aspx.cs" Inherits="TeltaLin.Validar_pacienteNE" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Ingreso de pacientes</h2>
    <table>
        <tr><td>CURP</td><td><asp:TextBox ID="txtCurp" runat="server" MaxLength="18" /></td></tr>
    </table>
    <asp:Button ID="btnEntrar" runat="server" Text="Entrar" OnClick="btnEntrar_Click" />
    <asp:Button ID="btnCrearCuenta" runat="server" Text="Crear cuenta" OnClick="btnCrearCuenta_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
</asp:Content>
