<%@ Page Title="Antecedentes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="AntecedentesDoc.aspx.cs" Inherits="TeltaLin.AntecedentesDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Antecedentes</h2>
    <asp:GridView ID="gvAntecedentes" runat="server" DataKeyNames="Id_Antecedente" OnRowCommand="gvAntecedentes_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForAntecedente.aspx">Agregar</a>
</asp:Content>
