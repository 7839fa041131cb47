<%@ Page Language="C#" MasterPageFile="~/LightMaster.Master" CodeBehind="WebForm1.aspx.cs" Inherits="Connecting.Web.WebForm1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server" />
