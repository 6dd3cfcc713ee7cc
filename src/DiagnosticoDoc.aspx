<%@ Page Title="Diagnósticos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="DiagnosticoDoc.aspx.cs" Inherits="TeltaLin.DiagnosticoDoc" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Diagnósticos</h2>
    <asp:GridView ID="gvDiagnostico" runat="server" DataKeyNames="Id_Diagnostico" OnRowCommand="gvDiagnostico_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForDiagnostico.aspx">Agregar</a>
</asp:Content>
