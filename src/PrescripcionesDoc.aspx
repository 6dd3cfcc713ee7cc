<%@ Page Title="Prescripciones" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="PrescripcionesDoc.aspx.cs" Inherits="TeltaLin.PrescripcionesDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Prescripciones</h2>
    <asp:GridView ID="gvPrescripciones" runat="server" DataKeyNames="Id_Prescripcion" OnRowCommand="gvPrescripciones_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForPrescripciones.aspx">Agregar</a>
</asp:Content>
