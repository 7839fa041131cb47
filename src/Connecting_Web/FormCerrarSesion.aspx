<%@ Page Language="C#" CodeBehind="FormCerrarSesion.aspx.cs" Inherits="Connecting.Web.FormCerrarSesion" %>
<!DOCTYPE html>
<html>
<body>
    <form id="form1" runat="server"></form>
</body>
</html>
