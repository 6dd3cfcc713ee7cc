<%@ Page Title="Expedientes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ExpedienteDoc.aspx.cs" Inherits="TeltaLin.ExpedienteDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Expedientes</h2>
    <asp:GridView ID="gvExpedientes" runat="server" DataKeyNames="Id_Expediente" AllowPaging="true" PageSize="10" OnPageIndexChanging="gvExpedientes_PageIndexChanging" OnRowCommand="gvExpedientes_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForExpediente.aspx">Agregar</a>
</asp:Content>
