<%@ Page Title="Prescripciones" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Prescripciones.aspx.cs" Inherits="TeltaLin.Prescripciones" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Prescripciones</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblId_Expediente" runat="server" Text="Id del expediente" /></td>
            <td><asp:TextBox ID="txtId_Expediente" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Medico" runat="server" Text="Id del médico" /></td>
            <td><asp:TextBox ID="txtId_Medico" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Tratamiento" runat="server" Text="Id del tratamiento" /></td>
            <td><asp:TextBox ID="txtId_Tratamiento" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFecha_Prescripcion" runat="server" Text="Fecha de prescripción (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha_Prescripcion" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFecha_Inicio" runat="server" Text="Fecha de inicio (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha_Inicio" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFecha_Fin" runat="server" Text="Fecha de fin (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha_Fin" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblObservaciones" runat="server" Text="Observaciones" /></td>
            <td><asp:TextBox ID="txtObservaciones" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblEstado" runat="server" Text="Estado" /></td>
            <td><asp:TextBox ID="txtEstado" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="agregar" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="actualizar" Visible="false" />
    <asp:GridView ID="grid_Prescripciones" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Prescripcion"
        OnSelectedIndexChanged="grid_Prescripciones_SelectedIndexChanged" OnRowDeleting="grid_Prescripciones_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Prescripcion" HeaderText="Id_Prescripcion" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Expediente" HeaderText="Id_Expediente" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Medico" HeaderText="Id_Medico" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Tratamiento" HeaderText="Id_Tratamiento" HtmlEncode="false" />
            <asp:BoundField DataField="Fecha_Prescripcion" HeaderText="Fecha_Prescripcion" HtmlEncode="false" />
            <asp:BoundField DataField="Fecha_Inicio" HeaderText="Fecha_Inicio" HtmlEncode="false" />
            <asp:BoundField DataField="Fecha_Fin" HeaderText="Fecha_Fin" HtmlEncode="false" />
            <asp:BoundField DataField="Observaciones" HeaderText="Observaciones" />
            <asp:BoundField DataField="Estado" HeaderText="Estado" />
        </Columns>
    </asp:GridView>
</asp:Content>
