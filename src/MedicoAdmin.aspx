<%@ Page Title="Médicos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="MedicoAdmin.aspx.cs" Inherits="TeltaLin.MedicoAdmin" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Médicos</h2>
    <asp:GridView ID="gvMedico" runat="server" DataKeyNames="IdMedico" OnRowCommand="gvMedico_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForMedico.aspx">Agregar</a>
</asp:Content>
