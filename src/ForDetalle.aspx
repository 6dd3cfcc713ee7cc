<%@ Page Title="Detalle de tratamiento" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ForDetalle.aspx.cs" Inherits="TeltaLin.ForDetalle" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Datos del detalle de tratamiento</h2>
    <table>
        <tr><td>Id del detalle</td><td><asp:TextBox ID="txtIdDetalleTratamiento" runat="server" /></td></tr>
        <tr><td>Id del tratamiento</td><td><asp:TextBox ID="txtIdTratamiento" runat="server" /></td></tr>
        <tr><td>Frecuencia</td><td><asp:TextBox ID="txtFrecuencia" runat="server" /></td></tr>
        <tr><td>Duración (días)</td><td><asp:TextBox ID="txtDuracionDias" runat="server" /></td></tr>
        <tr><td>Instrucciones específicas</td><td><asp:TextBox ID="txtInstrucciones" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" />
    <asp:Button ID="btnBorrar" runat="server" Text="Borrar" OnClick="btnBorrar_Click" />
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <p><asp:Label ID="lblMensaje" runat="server" /></p>
</asp:Content>
