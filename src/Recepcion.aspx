<%@ Page Title="Recepción" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Recepcion.aspx.cs" Inherits="TeltaLin.Recepcion" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Recepción</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblNombre_Usuario" runat="server" Text="Nombre de usuario" /></td>
            <td><asp:TextBox ID="txtNombre_Usuario" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblContrasena_Hash" runat="server" Text="Contraseña" /></td>
            <td><asp:TextBox ID="txtContrasena_Hash" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblFecha_Registro" runat="server" Text="Fecha de registro (aaaa-mm-dd)" /></td>
            <td><asp:TextBox ID="txtFecha_Registro" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblUltimo_Acceso" runat="server" Text="Último acceso (hh:mm)" /></td>
            <td><asp:TextBox ID="txtUltimo_Acceso" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblActivo" runat="server" Text="Activo (1 sí, 0 no)" /></td>
            <td><asp:TextBox ID="txtActivo" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Paciente" runat="server" Text="Id del paciente" /></td>
            <td><asp:TextBox ID="txtId_Paciente" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Cita" runat="server" Text="Id de la cita" /></td>
            <td><asp:TextBox ID="txtId_Cita" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Paciente_Existe" runat="server" Text="Id del paciente existente" /></td>
            <td><asp:TextBox ID="txtId_Paciente_Existe" runat="server" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Expediente" runat="server" Text="Id del expediente" /></td>
            <td><asp:TextBox ID="txtId_Expediente" runat="server" /></td>
        </tr>
    </table>
    <asp:Button ID="btnAgregar" runat="server" Text="Agregar" OnClick="agregar" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="actualizar" Visible="false" />
    <asp:GridView ID="grid_Recepcion" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Recepcion"
        OnSelectedIndexChanged="grid_Recepcion_SelectedIndexChanged" OnRowDeleting="grid_Recepcion_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Recepcion" HeaderText="Id_Recepcion" HtmlEncode="false" />
            <asp:BoundField DataField="Nombre_Usuario" HeaderText="Nombre_Usuario" />
            <asp:BoundField DataField="Contrasena_Hash" HeaderText="Contrasena_Hash" />
            <asp:BoundField DataField="Fecha_Registro" HeaderText="Fecha_Registro" HtmlEncode="false" />
            <asp:BoundField DataField="Ultimo_Acceso" HeaderText="Ultimo_Acceso" HtmlEncode="false" />
            <asp:BoundField DataField="Activo" HeaderText="Activo" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Paciente" HeaderText="Id_Paciente" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Cita" HeaderText="Id_Cita" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Paciente_Existe" HeaderText="Id_Paciente_Existe" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Expediente" HeaderText="Id_Expediente" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
