<%@ Page Title="Citas" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Citas.aspx.cs" Inherits="TeltaLin.Cita" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Citas</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblFecha" runat="server" Text="Fecha (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha" runat="server" />
                <asp:RequiredFieldValidator ID="rfvFecha" runat="server" ControlToValidate="txtFecha" ErrorMessage="La fecha es obligatoria." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblHora" runat="server" Text="Hora (hh:mm)" /></td>
            <td><asp:TextBox ID="txtHora" runat="server" />
                <asp:RequiredFieldValidator ID="rfvHora" runat="server" ControlToValidate="txtHora" ErrorMessage="La hora es obligatoria." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblMotivo" runat="server" Text="Motivo" /></td>
            <td><asp:TextBox ID="txtMotivo" runat="server" />
                <asp:RequiredFieldValidator ID="rfvMotivo" runat="server" ControlToValidate="txtMotivo" ErrorMessage="El motivo es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revMotivo" runat="server" ControlToValidate="txtMotivo" ValidationExpression="^[a-zA-Z0-9áéíóúÁÉÍÓÚñÑüÜ\s.,;:()#/-]+$" ErrorMessage="El motivo solo admite letras, números y signos de puntuación." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Medico" runat="server" Text="Id del médico" /></td>
            <td><asp:TextBox ID="txtId_Medico" runat="server" />
                <asp:RequiredFieldValidator ID="rfvId_Medico" runat="server" ControlToValidate="txtId_Medico" ErrorMessage="El id del médico es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revId_Medico" runat="server" ControlToValidate="txtId_Medico" ValidationExpression="^\d+$" ErrorMessage="El id del médico solo admite números." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Paciente" runat="server" Text="Id del paciente" /></td>
            <td><asp:TextBox ID="txtId_Paciente" runat="server" />
                <asp:RequiredFieldValidator ID="rfvId_Paciente" runat="server" ControlToValidate="txtId_Paciente" ErrorMessage="El id del paciente es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revId_Paciente" runat="server" ControlToValidate="txtId_Paciente" ValidationExpression="^\d+$" ErrorMessage="El id del paciente solo admite números." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblid_consultorio" runat="server" Text="Id del consultorio" /></td>
            <td><asp:TextBox ID="txtid_consultorio" runat="server" />
                <asp:RequiredFieldValidator ID="rfvid_consultorio" runat="server" ControlToValidate="txtid_consultorio" ErrorMessage="El id del consultorio es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revid_consultorio" runat="server" ControlToValidate="txtid_consultorio" ValidationExpression="^\d+$" ErrorMessage="El id del consultorio solo admite números." Display="Dynamic" /></td>
        </tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Agregar" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Cita" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Cita"
        OnSelectedIndexChanged="grid_Cita_SelectedIndexChanged" OnRowDeleting="grid_Cita_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Cita" HeaderText="Id_Cita" HtmlEncode="false" />
            <asp:BoundField DataField="Fecha" HeaderText="Fecha" HtmlEncode="false" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="Hora" HeaderText="Hora" HtmlEncode="false" />
            <asp:BoundField DataField="Motivo" HeaderText="Motivo" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Medico" HeaderText="Id_Medico" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Paciente" HeaderText="Id_Paciente" HtmlEncode="false" />
            <asp:BoundField DataField="id_consultorio" HeaderText="id_consultorio" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
