<%@ Page Title="Historial médico" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="HistorialDoc.aspx.cs" Inherits="TeltaLin.HistorialDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Historial médico</h2>
    <asp:GridView ID="gvHistoriales" runat="server" DataKeyNames="IdHistorial" OnRowCommand="gvHistoriales_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForHistorial.aspx">Agregar</a>
</asp:Content>
