<%@ Page Title="Consultorios" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Consultorios.aspx.cs" Inherits="TeltaLin.Consultorios" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Consultorios</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblNombre" runat="server" Text="Nombre" /></td>
            <td><asp:TextBox ID="txtNombre" runat="server" />
                <asp:RequiredFieldValidator ID="rfvNombre" runat="server" ControlToValidate="txtNombre" ErrorMessage="El nombre es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revNombre" runat="server" ControlToValidate="txtNombre" ValidationExpression="^[a-zA-Z0-9áéíóúÁÉÍÓÚñÑüÜ\s]+$" ErrorMessage="El nombre solo admite letras, números y espacios." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblUbicacion" runat="server" Text="Ubicación" /></td>
            <td><asp:TextBox ID="txtUbicacion" runat="server" />
                <asp:RequiredFieldValidator ID="rfvUbicacion" runat="server" ControlToValidate="txtUbicacion" ErrorMessage="La ubicación es obligatoria." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revUbicacion" runat="server" ControlToValidate="txtUbicacion" ValidationExpression="^[a-zA-Z0-9áéíóúÁÉÍÓÚñÑüÜ\s.,;:()#/-]+$" ErrorMessage="La ubicación solo admite letras, números y signos de puntuación." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblDescripcion" runat="server" Text="Descripción" /></td>
            <td><asp:TextBox ID="txtDescripcion" runat="server" />
                <asp:RequiredFieldValidator ID="rfvDescripcion" runat="server" ControlToValidate="txtDescripcion" ErrorMessage="La descripción es obligatoria." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revDescripcion" runat="server" ControlToValidate="txtDescripcion" ValidationExpression="^[a-zA-Z0-9áéíóúÁÉÍÓÚñÑüÜ\s.,;:()#/-]+$" ErrorMessage="La descripción solo admite letras, números y signos de puntuación." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblActivo" runat="server" Text="Activo (1 sí, 0 no)" /></td>
            <td><asp:TextBox ID="txtActivo" runat="server" />
                <asp:RequiredFieldValidator ID="rfvActivo" runat="server" ControlToValidate="txtActivo" ErrorMessage="Indica si está activo." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revActivo" runat="server" ControlToValidate="txtActivo" ValidationExpression="^[01]$" ErrorMessage="Activo debe ser 1 o 0." Display="Dynamic" /></td>
        </tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Agregar" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Consultorios" runat="server" AutoGenerateColumns="false" DataKeyNames="id_consultorio"
        OnSelectedIndexChanged="grid_Consultorios_SelectedIndexChanged" OnRowDeleting="grid_Consultorios_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="id_consultorio" HeaderText="id_consultorio" HtmlEncode="false" />
            <asp:BoundField DataField="Nombre" HeaderText="Nombre" HtmlEncode="false" />
            <asp:BoundField DataField="Ubicacion" HeaderText="Ubicacion" HtmlEncode="false" />
            <asp:BoundField DataField="Descripcion" HeaderText="Descripcion" HtmlEncode="false" />
            <asp:BoundField DataField="Activo" HeaderText="Activo" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
