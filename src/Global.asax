<%@ Application Codebehind="Global.asax.cs" Inherits="CalroMex.Global" Language="C#" %>
