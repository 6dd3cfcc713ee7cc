<%@ Page Title="Antecedentes" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Antecedentes.aspx.cs" Inherits="TeltaLin.Antecedentes" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Antecedentes</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblId_Expediente" runat="server" Text="Id del expediente" /></td>
            <td><asp:TextBox ID="txtId_Expediente" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblTipo" runat="server" Text="Tipo" /></td>
            <td><asp:TextBox ID="txtTipo" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblDescripcion" runat="server" Text="Descripción" /></td>
            <td><asp:TextBox ID="txtDescripcion" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblGravedad" runat="server" Text="Gravedad" /></td>
            <td><asp:TextBox ID="txtGravedad" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFecha_Registro" runat="server" Text="Fecha de registro (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha_Registro" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="agregar" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="actualizar" Visible="false" />
    <asp:GridView ID="grid_Antecedentes" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Antecedente"
        OnSelectedIndexChanged="grid_Antecedentes_SelectedIndexChanged" OnRowDeleting="grid_Antecedentes_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Antecedente" HeaderText="Id_Antecedente" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Expediente" HeaderText="Id_Expediente" HtmlEncode="false" />
            <asp:BoundField DataField="Tipo" HeaderText="Tipo" />
            <asp:BoundField DataField="Descripcion" HeaderText="Descripcion" />
            <asp:BoundField DataField="Gravedad" HeaderText="Gravedad" />
            <asp:BoundField DataField="Fecha_Registro" HeaderText="Fecha_Registro" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
