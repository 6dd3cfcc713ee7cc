<%@ Page Title="Procedimientos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="ProcedimientoDoc.aspx.cs" Inherits="TeltaLin.ProcedimientoDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Procedimientos</h2>
    <asp:GridView ID="gvProcedimientos" runat="server" DataKeyNames="Id_Procedimiento" OnRowCommand="gvProcedimientos_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForProcedimiento.aspx">Agregar</a>
</asp:Content>
