<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ViewSwitcher.ascx.cs" Inherits="TeltaLin.ViewSwitcher" %>
<div id="viewSwitcher">
    Vista <%: CurrentView %> | <a href="<%: SwitchUrl %>" data-ajax="false">Cambiar a <%: AlternateView %></a>
</div>
