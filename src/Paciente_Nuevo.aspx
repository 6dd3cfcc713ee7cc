<%@ Page Title="Paciente nuevo" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Paciente_Nuevo.aspx.cs" Inherits="TeltaLin.Paciente_Nuevo" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Paciente nuevo</h2>
    <table>
        <tr><td>Nombre</td><td><asp:TextBox ID="txtNombre" runat="server" /></td></tr>
        <tr><td>Apellido paterno</td><td><asp:TextBox ID="txtApellido_P" runat="server" /></td></tr>
        <tr><td>Apellido materno</td><td><asp:TextBox ID="txtApellido_M" runat="server" /></td></tr>
        <tr><td>Fecha de nacimiento (aaaa-mm-dd)</td><td><asp:TextBox ID="txtFecha_Nacimiento" runat="server" /></td></tr>
        <tr><td>Sexo</td><td><asp:TextBox ID="txtSexo" runat="server" /></td></tr>
        <tr><td>Teléfono</td><td><asp:TextBox ID="txtTelefono" runat="server" /></td></tr>
        <tr><td>Correo</td><td><asp:TextBox ID="txtCorreo" runat="server" /></td></tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Agregar" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Paciente_Nuevo" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Paciente"
        OnSelectedIndexChanged="grid_Paciente_Nuevo_SelectedIndexChanged" OnRowDeleting="grid_Paciente_Nuevo_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Paciente" HeaderText="Id_Paciente" HtmlEncode="false" />
            <asp:BoundField DataField="Nombre" HeaderText="Nombre" HtmlEncode="false" />
            <asp:BoundField DataField="ApellidoPaterno" HeaderText="ApellidoPaterno" HtmlEncode="false" />
            <asp:BoundField DataField="ApellidoMaterno" HeaderText="ApellidoMaterno" HtmlEncode="false" />
            <asp:BoundField DataField="FechaNacimiento" HeaderText="FechaNacimiento" HtmlEncode="false" />
            <asp:BoundField DataField="Sexo" HeaderText="Sexo" HtmlEncode="false" />
            <asp:BoundField DataField="Telefono" HeaderText="Telefono" HtmlEncode="false" />
            <asp:BoundField DataField="Correo" HeaderText="Correo" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
