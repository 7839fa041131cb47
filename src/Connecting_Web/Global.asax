<%@ Application Inherits="Connecting_Web.Global_asax" Language="C#" %>
