<%@ Page Title="Detalles de tratamiento" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Detalles_Tratamiento.aspx.cs" Inherits="TeltaLin.Detalles_Tratamiento" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Detalles de tratamiento</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblId_Tratamiento" runat="server" Text="Id del tratamiento" /></td>
            <td><asp:TextBox ID="txtId_Tratamiento" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFrecuencia" runat="server" Text="Frecuencia" /></td>
            <td><asp:TextBox ID="txtFrecuencia" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblDuracion_Dias" runat="server" Text="Duración (días)" /></td>
            <td><asp:TextBox ID="txtDuracion_Dias" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblInstrucciones_Especificas" runat="server" Text="Instrucciones específicas" /></td>
            <td><asp:TextBox ID="txtInstrucciones_Especificas" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="btnAgregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Detalles_Tratamiento" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Detalle_Tratamiento"
        OnSelectedIndexChanged="grid_Detalles_Tratamiento_SelectedIndexChanged" OnRowDeleting="grid_Detalles_Tratamiento_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Detalle_Tratamiento" HeaderText="Id_Detalle_Tratamiento" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Tratamiento" HeaderText="Id_Tratamiento" HtmlEncode="false" />
            <asp:BoundField DataField="Frecuencia" HeaderText="Frecuencia" />
            <asp:BoundField DataField="Duracion_Dias" HeaderText="Duracion_Dias" HtmlEncode="false" />
            <asp:BoundField DataField="Instrucciones_Especificas" HeaderText="Instrucciones_Especificas" />
        </Columns>
    </asp:GridView>
</asp:Content>
