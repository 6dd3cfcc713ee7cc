<%@ Page Title="Expediente" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Expediente_usuarios.aspx.cs" Inherits="TeltaLin.Expediente_usuarios" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Expediente</h2>
    <asp:GridView ID="grid_Expediente" runat="server" />
    <asp:Button ID="btn_Agregar" runat="server" Text="Agendar cita" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Regresar" OnClick="btnActualizar_Click" />
</asp:Content>
