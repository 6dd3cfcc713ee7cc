<%@ Page Title="Citas" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="CitasAdmin.aspx.cs" Inherits="TeltaLin.CitasAdmin" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Citas</h2>
    <asp:GridView ID="gvCitas" runat="server" AutoGenerateColumns="false" DataKeyNames="IdCita" OnRowCommand="gvCitas_RowCommand">
        <Columns>
            <asp:ButtonField CommandName="Ver" Text="Ver" />
            <asp:BoundField DataField="IdCita" HeaderText="IdCita" />
            <asp:BoundField DataField="Fecha" HeaderText="Fecha" />
            <asp:BoundField DataField="Hora" HeaderText="Hora" />
            <asp:BoundField DataField="Motivo" HeaderText="Motivo" />
            <asp:BoundField DataField="IdPaciente" HeaderText="IdPaciente" />
            <asp:BoundField DataField="IdMedico" HeaderText="IdMedico" />
            <asp:BoundField DataField="IdConsultorio" HeaderText="IdConsultorio" />
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnRegresar" runat="server" Text="Regresar" OnClick="btnRegresar_Click" />
    <a href="ForCitas.aspx">Agregar</a>
</asp:Content>
