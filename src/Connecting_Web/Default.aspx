<%@ Page Language="C#" MasterPageFile="~/MainMaster.Master" CodeBehind="Default.aspx.cs" Inherits="Connecting.Web.Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Bienvenido a Connecting</h2>
</asp:Content>
