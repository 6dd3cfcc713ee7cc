<%@ Page Title="Acerca de" Language="C#" MasterPageFile="~/Site.Master" AutoEventWireup="true" CodeBehind="About.aspx.cs" Inherits="TeltaLin.About" %>

<asp:Content ID="BodyContent" ContentPlaceHolderID="MainContent" runat="server">
    <h2>Acerca de TeltaLin</h2>
    <p>Clínica de fertilidad: inseminación artificial, fertilización in vitro, ovodonación e infertilidad masculina.</p>
</asp:Content>
