<%@ Page Title="Resultados de laboratorio" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ResultadosLaboratorioAdmin.aspx.cs" Inherits="TeltaLin.ResultadosLaboratorioAdmin" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Resultados de laboratorio</h2>
    <asp:GridView ID="gvResultado" runat="server" DataKeyNames="IdResultado" OnRowCommand="gvResultado_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForResultadoLaboratorio.aspx">Agregar</a>
</asp:Content>
