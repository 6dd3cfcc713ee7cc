<%@ Page Title="Laboratoristas" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="LaboratoristaAdmin.aspx.cs" Inherits="TeltaLin.LaboratoristaAdmin" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Laboratoristas</h2>
    <asp:GridView ID="gvLaboratorista" runat="server" DataKeyNames="IdLaboratorista" OnRowCommand="gvLaboratorista_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForLaboratorista.aspx">Agregar</a>
</asp:Content>
