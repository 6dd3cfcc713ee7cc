<%@ Page Title="Inicio" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="TeltaLin._Default" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>TeltaLin: clínica de fertilidad</h2>
    <p><asp:Image ID="Image1" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="TeltaLin" /></p>
    <h3>Tratamientos</h3>
    <table>
        <tr>
            <td><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Inseminación artificial" OnClick="ImageButton1_Click" /><br />Inseminación artificial</td>
            <td><asp:ImageButton ID="ImageButton2" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Fertilización in vitro" OnClick="ImageButton2_Click" /><br />Fertilización in vitro</td>
            <td><asp:ImageButton ID="ImageButton3" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Infertilidad masculina" OnClick="ImageButton3_Click" /><br />Infertilidad masculina</td>
            <td><asp:ImageButton ID="ImageButton4" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="Ovodonación" OnClick="ImageButton4_Click" /><br />Ovodonación</td>
        </tr>
    </table>
    <p><asp:Image ID="Image3" runat="server" ImageUrl="~/Imagenes/blanco.png" AlternateText="TeltaLin" /></p>
</asp:Content>
