<%@ Page Title="Pacientes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="PacienteDoc.aspx.cs" Inherits="TeltaLin.PacienteDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Pacientes</h2>
    <asp:GridView ID="gvPaciente" runat="server" DataKeyNames="IdPaciente" OnRowCommand="gvPaciente_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForPaciente.aspx">Agregar</a>
</asp:Content>
