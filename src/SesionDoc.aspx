<%@ Page Title="Sesiones terapéuticas" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="SesionDoc.aspx.cs" Inherits="TeltaLin.SesionDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Sesiones terapéuticas</h2>
    <asp:GridView ID="gvSesiones" runat="server" DataKeyNames="Id_Sesion" OnRowCommand="gvSesiones_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForSesion.aspx">Agregar</a>
</asp:Content>
