<%@ Page Title="Permisos por rol" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Rol_Permisos.aspx.cs" Inherits="TeltaLin.Rol_Permisos" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Permisos por rol</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblRol" runat="server" Text="Rol" /></td>
            <td><asp:DropDownList ID="ddlRol" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblPermiso" runat="server" Text="Permiso" /></td>
            <td><asp:DropDownList ID="ddlPermiso" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_RolPermisos" runat="server" DataKeyNames="Id_Rol,Id_Permiso"
        OnSelectedIndexChanged="grid_RolPermisos_SelectedIndexChanged" OnRowDeleting="grid_RolPermisos_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
        </Columns>
    </asp:GridView>
</asp:Content>
