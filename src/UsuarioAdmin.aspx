<%@ Page Title="Usuarios" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="UsuarioAdmin.aspx.cs" Inherits="TeltaLin.UsuarioAdmin" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Usuarios</h2>
    <asp:GridView ID="gvUsuario" runat="server" DataKeyNames="IdUsuario" OnRowCommand="gvUsuario_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForUsuario.aspx">Agregar</a>
</asp:Content>
