<%@ Page Title="Consultorios" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ConsultorioAdmin.aspx.cs" Inherits="TeltaLin.ConsultorioAdmin" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Consultorios</h2>
    <asp:GridView ID="gvConsultorio" runat="server" DataKeyNames="IdConsultorio" OnRowCommand="gvConsultorio_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForConsultorio.aspx">Agregar</a>
</asp:Content>
