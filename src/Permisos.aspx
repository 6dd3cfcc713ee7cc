<%@ Page Title="Permisos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Permisos.aspx.cs" Inherits="TeltaLin.Permisos" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Permisos</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblNombre" runat="server" Text="Nombre" /></td>
            <td><asp:TextBox ID="txtNombre" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblDescripcion" runat="server" Text="Descripción" /></td>
            <td><asp:TextBox ID="txtDescripcion" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblCodigo" runat="server" Text="Código" /></td>
            <td><asp:TextBox ID="txtCodigo" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="agregar" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="actualizar" Visible="false" />
    <asp:GridView ID="grid_Permisos" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Permiso"
        OnSelectedIndexChanged="grid_Permisos_SelectedIndexChanged" OnRowDeleting="grid_Permisos_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Permiso" HeaderText="Id_Permiso" HtmlEncode="false" />
            <asp:BoundField DataField="Nombre" HeaderText="Nombre" />
            <asp:BoundField DataField="Descripcion" HeaderText="Descripcion" />
            <asp:BoundField DataField="Codigo" HeaderText="Codigo" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
