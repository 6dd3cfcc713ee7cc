<%@ Page Title="Citas" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="CitasDoc.aspx.cs" Inherits="TeltaLin.CitasDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Citas</h2>
    <asp:GridView ID="gvCitas" runat="server" DataKeyNames="IdCita" OnRowCommand="gvCitas_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
</asp:Content>
