<%@ Page Title="Resultados de laboratorio" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Resultados_Laboratorio.aspx.cs" Inherits="TeltaLin.Resultados_Laboratorio" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Resultados de laboratorio</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblId_Resultados" runat="server" Text="Id del resultado" /></td>
            <td><asp:TextBox ID="txtId_Resultados" runat="server" />
                <asp:RequiredFieldValidator ID="rfvIdResultados" runat="server" ControlToValidate="txtId_Resultados" ErrorMessage="El id del resultado es obligatorio." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblTipo_Estudio" runat="server" Text="Tipo de estudio" /></td>
            <td><asp:TextBox ID="txtTipo_Estudio" runat="server" />
                <asp:RequiredFieldValidator ID="rfvTipoEstudio" runat="server" ControlToValidate="txtTipo_Estudio" ErrorMessage="El tipo de estudio es obligatorio." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Paciente" runat="server" Text="Id del paciente" /></td>
            <td><asp:TextBox ID="txtId_Paciente" runat="server" />
                <asp:RequiredFieldValidator ID="rfvIdPaciente" runat="server" ControlToValidate="txtId_Paciente" ErrorMessage="El id del paciente es obligatorio." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblID_Laboratorista" runat="server" Text="Id del laboratorista" /></td>
            <td><asp:TextBox ID="txtID_Laboratorista" runat="server" />
                <asp:RequiredFieldValidator ID="rfvIdLaboratorista" runat="server" ControlToValidate="txtID_Laboratorista" ErrorMessage="El id del laboratorista es obligatorio." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblResultados" runat="server" Text="Resultados" /></td>
            <td><asp:TextBox ID="txtResultados" runat="server" />
                <asp:RequiredFieldValidator ID="rfvResultados" runat="server" ControlToValidate="txtResultados" ErrorMessage="Los resultados son obligatorios." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblfecha" runat="server" Text="Fecha (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtfecha" runat="server" />
                <asp:RequiredFieldValidator ID="rfvFecha" runat="server" ControlToValidate="txtfecha" ErrorMessage="La fecha es obligatoria." Display="Dynamic" /></td>
        </tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Agregar" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Resultados_Laboratorio" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Resultados"
        OnSelectedIndexChanged="grid_Resultados_Laboratorio_SelectedIndexChanged" OnRowDeleting="grid_Resultados_Laboratorio_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Resultados" HeaderText="Id_Resultados" HtmlEncode="false" />
            <asp:BoundField DataField="Tipo_Estudio" HeaderText="Tipo_Estudio" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Paciente" HeaderText="Id_Paciente" HtmlEncode="false" />
            <asp:BoundField DataField="ID_Laboratorista" HeaderText="ID_Laboratorista" HtmlEncode="false" />
            <asp:BoundField DataField="Resultados" HeaderText="Resultados" HtmlEncode="false" />
            <asp:BoundField DataField="Fecha" HeaderText="Fecha" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
