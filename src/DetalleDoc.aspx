<%@ Page Title="Detalles de tratamiento" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="DetalleDoc.aspx.cs" Inherits="TeltaLin.DetalleDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Detalles de tratamiento</h2>
    <asp:GridView ID="gvDetalles" runat="server" DataKeyNames="Id_Detalle_Tratamiento" OnRowCommand="gvDetalles_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForDetalle.aspx">Agregar</a>
</asp:Content>
