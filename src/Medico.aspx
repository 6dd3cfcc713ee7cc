<%@ Page Title="Médicos" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Medico.aspx.cs" Inherits="TeltaLin.Medico" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Médicos</h2>
    <table>
        <tr>
            <td><asp:Label ID="lblNombre" runat="server" Text="Nombre" /></td>
            <td><asp:TextBox ID="txtNombre" runat="server" />
                <asp:RequiredFieldValidator ID="rfvNombre" runat="server" ControlToValidate="txtNombre" ErrorMessage="El nombre es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revNombre" runat="server" ControlToValidate="txtNombre" ValidationExpression="^[a-zA-ZáéíóúÁÉÍÓÚñÑüÜ\s]+$" ErrorMessage="El nombre solo admite letras y espacios." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblApellido_P" runat="server" Text="Apellido paterno" /></td>
            <td><asp:TextBox ID="txtApellido_P" runat="server" />
                <asp:RequiredFieldValidator ID="rfvApellidoP" runat="server" ControlToValidate="txtApellido_P" ErrorMessage="El apellido paterno es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revApellidoP" runat="server" ControlToValidate="txtApellido_P" ValidationExpression="^[a-zA-ZáéíóúÁÉÍÓÚñÑüÜ\s]+$" ErrorMessage="El apellido paterno solo admite letras y espacios." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblApellido_M" runat="server" Text="Apellido materno" /></td>
            <td><asp:TextBox ID="txtApellido_M" runat="server" />
                <asp:RequiredFieldValidator ID="rfvApellidoM" runat="server" ControlToValidate="txtApellido_M" ErrorMessage="El apellido materno es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revApellidoM" runat="server" ControlToValidate="txtApellido_M" ValidationExpression="^[a-zA-ZáéíóúÁÉÍÓÚñÑüÜ\s]+$" ErrorMessage="El apellido materno solo admite letras y espacios." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblEspecialidad" runat="server" Text="Especialidad" /></td>
            <td><asp:TextBox ID="txtEspecialidad" runat="server" />
                <asp:RequiredFieldValidator ID="rfvEspecialidad" runat="server" ControlToValidate="txtEspecialidad" ErrorMessage="La especialidad es obligatoria." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revEspecialidad" runat="server" ControlToValidate="txtEspecialidad" ValidationExpression="^[a-zA-ZáéíóúÁÉÍÓÚñÑüÜ\s]+$" ErrorMessage="La especialidad solo admite letras y espacios." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblTelefono" runat="server" Text="Teléfono" /></td>
            <td><asp:TextBox ID="txtTelefono" runat="server" />
                <asp:RequiredFieldValidator ID="rfvTelefono" runat="server" ControlToValidate="txtTelefono" ErrorMessage="El teléfono es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revTelefono" runat="server" ControlToValidate="txtTelefono" ValidationExpression="^\d{10}$" ErrorMessage="El teléfono debe tener 10 dígitos." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblCorreo" runat="server" Text="Correo" /></td>
            <td><asp:TextBox ID="txtCorreo" runat="server" />
                <asp:RequiredFieldValidator ID="rfvCorreo" runat="server" ControlToValidate="txtCorreo" ErrorMessage="El correo es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revCorreo" runat="server" ControlToValidate="txtCorreo" ValidationExpression="^[^@\s]+@[^@\s]+\.[^@\s]+$" ErrorMessage="El correo no es válido." Display="Dynamic" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lblId_Resultados" runat="server" Text="Id de resultados" /></td>
            <td><asp:TextBox ID="txtId_Resultados" runat="server" />
                <asp:RequiredFieldValidator ID="rfvId_Resultados" runat="server" ControlToValidate="txtId_Resultados" ErrorMessage="El id de resultados es obligatorio." Display="Dynamic" />
                <asp:RegularExpressionValidator ID="revId_Resultados" runat="server" ControlToValidate="txtId_Resultados" ValidationExpression="^\d+$" ErrorMessage="El id de resultados solo admite números." Display="Dynamic" /></td>
        </tr>
    </table>
    <asp:Button ID="btn_Agregar" runat="server" Text="Agregar" OnClick="btn_Agregar_Click" />
    <asp:Button ID="btnActualizar" runat="server" Text="Actualizar" OnClick="btnActualizar_Click" Visible="false" />
    <asp:GridView ID="grid_Medico" runat="server" AutoGenerateColumns="false" DataKeyNames="Id_Medico"
        OnSelectedIndexChanged="grid_Medico_SelectedIndexChanged" OnRowDeleting="grid_Medico_RowDeleting">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="Seleccionar" />
            <asp:CommandField ShowDeleteButton="true" DeleteText="Eliminar" />
            <asp:BoundField DataField="Id_Medico" HeaderText="Id_Medico" HtmlEncode="false" />
            <asp:BoundField DataField="Nombre" HeaderText="Nombre" HtmlEncode="false" />
            <asp:BoundField DataField="ApellidoPaterno" HeaderText="ApellidoPaterno" HtmlEncode="false" />
            <asp:BoundField DataField="ApellidoMaterno" HeaderText="ApellidoMaterno" HtmlEncode="false" />
            <asp:BoundField DataField="Especialidad" HeaderText="Especialidad" HtmlEncode="false" />
            <asp:BoundField DataField="Telefono" HeaderText="Telefono" HtmlEncode="false" />
            <asp:BoundField DataField="Correo" HeaderText="Correo" HtmlEncode="false" />
            <asp:BoundField DataField="Id_Resultados" HeaderText="Id_Resultados" HtmlEncode="false" />
        </Columns>
    </asp:GridView>
</asp:Content>
