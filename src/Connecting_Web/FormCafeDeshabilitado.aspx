<%@ Page Language="C#" MasterPageFile="~/LightMaster.Master" CodeBehind="FormCafeDeshabilitado.aspx.cs" Inherits="Connecting.Web.FormCafeDeshabilitado" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p>El módulo de café está deshabilitado.</p>
</asp:Content>
