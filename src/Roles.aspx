<%@ Page Title="Roles" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Roles.aspx.cs" Inherits="TeltaLin.Roles" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Roles</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblNombre" runat="server" Text="Nombre" /></td>
            <td><asp:TextBox ID="txtNombre" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblDescripcion" runat="server" Text="Descripción" /></td>
            <td><asp:TextBox ID="txtDescripcion" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="agregar" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="actualizar" Visible="false" />
    <asp:GridView ID="grid_Roles" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Rol"
        OnSelectedIndexChanged="grid_Roles_SelectedIndexChanged" OnRowDeleting="grid_Roles_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Rol" HeaderText="Id_Rol" HtmlEncode="false" />
            <asp:BoundField DataField="Nombre" HeaderText="Nombre" />
            <asp:BoundField DataField="Descripcion" HeaderText="Descripcion" />
        </Columns>
    </asp:GridView>
</asp:Content>
