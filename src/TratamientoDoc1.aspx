<%@ Page Title="Tratamientos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="TratamientoDoc1.aspx.cs" Inherits="TeltaLin.TratamientoDoc1" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Tratamientos</h2>
    <asp:GridView ID="gvTratamientos" runat="server" DataKeyNames="IdTratamiento" OnRowCommand="gvTratamientos_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForTratamiento.aspx">Agregar</a>
</asp:Content>
