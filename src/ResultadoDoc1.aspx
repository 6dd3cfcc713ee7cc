<%@ Page Title="Resultados de laboratorio" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ResultadoDoc1.aspx.cs" Inherits="TeltaLin.ResultadoDoc1" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Resultados de laboratorio</h2>
    <asp:GridView ID="gvResultados" runat="server" DataKeyNames="IdResultado" OnRowCommand="gvResultados_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForResultadoLaboratorio.aspx">Agregar</a>
</asp:Content>
