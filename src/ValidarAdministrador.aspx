<%@ Page Title="Administración" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ValidarAdministrador.aspx.cs" Inherits="TeltaLin.ValidarAdministrador" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Acceso de administrador</h2>
    <table>
        <tr><td>Contraseña</td><td><asp:TextBox ID="txtCurp" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnEntrar" runat="server" Text="Entrar" OnClick="btnEntrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
</asp:Content>
