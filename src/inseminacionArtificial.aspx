<%@ Page Title="Inseminación artificial" Language="C#" MasterPageFile="~/Site.Master" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Inseminación artificial</h2>
    <p><a href="Validar_pacienteNE.aspx">Agendar una cita</a></p>
</asp:Content>
