<%@ Page Title="Diagnósticos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Diagnostico.aspx.cs" Inherits="TeltaLin.Diagnostico" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Diagnósticos</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblDescripcion" runat="server" Text="Descripción" /></td>
            <td><asp:TextBox ID="txtDescripcion" runat="server" />
                <asp:RequiredFieldValidator ID="rfvDescripcion" runat="server" ControlToValidate="txtDescripcion" ErrorMessage="La descripción es obligatoria." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revDescripcion" runat="server" ControlToValidate="txtDescripcion" ValidationExpression="^[a-zA-Z0-9áéíóúÁÉÍÓÚñÑüÜ\s.,;:()#/-]+$" ErrorMessage="La descripción solo admite letras, números y signos de puntuación." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFecha" runat="server" Text="Fecha (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha" runat="server" />
                <asp:RequiredFieldValidator ID="rfvFecha" runat="server" ControlToValidate="txtFecha" ErrorMessage="La fecha es obligatoria." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Expediente" runat="server" Text="Id del expediente" /></td>
            <td><asp:TextBox ID="txtId_Expediente" runat="server" />
                <asp:RequiredFieldValidator ID="rfvId_Expediente" runat="server" ControlToValidate="txtId_Expediente" ErrorMessage="El id del expediente es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revId_Expediente" runat="server" ControlToValidate="txtId_Expediente" ValidationExpression="^\d+$" ErrorMessage="El id del expediente solo admite números." Display="Dynamic" /></td>
        </tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Agregar" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Diagnostico" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Diagnostico"
        OnSelectedIndexChanged="grid_Diagnostico_SelectedIndexChanged" OnRowDeleting="grid_Diagnostico_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Diagnostico" HeaderText="Id_Diagnostico" HtmlEncode="false" />
            <asp:BoundField DataField="Descripcion" HeaderText="Descripcion" HtmlEncode="false" />
            <asp:BoundField DataField="Fecha" HeaderText="Fecha" HtmlEncode="false" DataFormatString="{0:yyyy-MM-dd}" />
            <asp:BoundField DataField="Id_Expediente" HeaderText="Id_Expediente" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
