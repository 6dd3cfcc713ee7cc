<%@ Page Title="Roles de usuario" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Usuario_Roles.aspx.cs" Inherits="TeltaLin.Usuario_Roles" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Roles de usuario</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblId_Recepcion" runat="server" Text="Id de recepción" /></td>
            <td><asp:TextBox ID="txtId_Recepcion" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Rol" runat="server" Text="Id del rol" /></td>
            <td><asp:TextBox ID="txtId_Rol" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFecha_Asignacion" runat="server" Text="Fecha de asignación (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha_Asignacion" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="agregar" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="actualizar" Visible="false" />
    <asp:GridView ID="grid_UsuarioRoles" runat="server" DataKeyNames="Id_Recepcion,Id_Rol"
        OnSelectedIndexChanged="grid_UsuarioRoles_SelectedIndexChanged" OnRowDeleting="grid_UsuarioRoles_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
        </Columns>
    </asp:GridView>
</asp:Content>
