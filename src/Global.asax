<%@ Application Codebehind="Global.asax.cs" Inherits="TeltaLin.Global" Language="C#" %>
