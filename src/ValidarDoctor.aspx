<%@ Page Title="Acceso de médicos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ValidarDoctor.aspx.cs" Inherits="TeltaLin.ValidarDoctor" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Acceso de médicos</h2>
    <table>
        <tr><td>Correo</td><td><asp:TextBox ID="txtCurp" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnEntrar" runat="server" Text="Entrar" OnClick="btnEntrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
</asp:Content>
