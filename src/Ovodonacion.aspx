<%@ Page Title="Ovodonación" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Ovodonacion.aspx.cs" Inherits="TeltaLin.Ovodonacion" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <p><asp:Image ID="Image1" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Ovodonación" /></p>
    <h2><asp:Label ID="Label1" runat="server" Text="Ovodonación" /></h2>
    <p><asp:Label ID="Label2" runat="server" Text="Costos y detalles del tratamiento" /></p>
    <asp:GridView ID="GridView1" runat="server" />
    <p><asp:Button ID="btn_Agregar" runat="server" Text="Agendar una cita" OnClick="btn_Agregar_Click1" /></p>
    <p>
        <asp:Image ID="Image2" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Ovodonación" />
        <asp:Image ID="Image3" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Ovodonación" />
        <asp:Image ID="Image4" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Ovodonación" />
        <asp:Image ID="Image5" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Ovodonación" />
    </p>
</asp:Content>
