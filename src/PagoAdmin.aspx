<%@ Page Title="Pagos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="PagoAdmin.aspx.cs" Inherits="TeltaLin.PagoAdmin" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Pagos</h2>
    <asp:GridView ID="gvPago" runat="server" DataKeyNames="IdPago" OnRowCommand="gvPago_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForPago.aspx">Agregar</a>
</asp:Content>
