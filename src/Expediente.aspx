<%@ Page Title="Expedientes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Expediente.aspx.cs" Inherits="TeltaLin.Expediente" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Expedientes</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblHistorial_Clinico" runat="server" Text="Historial clínico" /></td>
            <td><asp:TextBox ID="txtHistorial_Clinico" runat="server" />
                <asp:RequiredFieldValidator ID="rfvHistorial_Clinico" runat="server" ControlToValidate="txtHistorial_Clinico" ErrorMessage="El historial clínico es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revHistorial_Clinico" runat="server" ControlToValidate="txtHistorial_Clinico" ValidationExpression="^[a-zA-Z0-9áéíóúÁÉÍÓÚñÑüÜ\s.,;:()#/-]+$" ErrorMessage="El historial clínico solo admite letras, números y signos de puntuación." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Paciente" runat="server" Text="Id del paciente" /></td>
            <td><asp:TextBox ID="txtId_Paciente" runat="server" />
                <asp:RequiredFieldValidator ID="rfvId_Paciente" runat="server" ControlToValidate="txtId_Paciente" ErrorMessage="El id del paciente es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revId_Paciente" runat="server" ControlToValidate="txtId_Paciente" ValidationExpression="^\d+$" ErrorMessage="El id del paciente solo admite números." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Medico" runat="server" Text="Id del médico" /></td>
            <td><asp:TextBox ID="txtId_Medico" runat="server" />
                <asp:RequiredFieldValidator ID="rfvId_Medico" runat="server" ControlToValidate="txtId_Medico" ErrorMessage="El id del médico es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revId_Medico" runat="server" ControlToValidate="txtId_Medico" ValidationExpression="^\d+$" ErrorMessage="El id del médico solo admite números." Display="Dynamic" /></td>
        </tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Agregar" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Expediente" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Expediente"
        OnSelectedIndexChanged="grid_Expediente_SelectedIndexChanged" OnRowDeleting="grid_Expediente_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Expediente" HeaderText="Id_Expediente" HtmlEncode="false" />
            <asp:BoundField DataField="Historial_Clinico" HeaderText="Historial_Clinico" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Paciente" HeaderText="Id_Paciente" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Medico" HeaderText="Id_Medico" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
