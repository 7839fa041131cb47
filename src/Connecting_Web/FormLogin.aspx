<%@ Page Language="C#" CodeBehind="FormLogin.aspx.cs" Inherits="Connecting.Web.FormLogin" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Connecting</title></head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxLabel ID="lblError" runat="server" ForeColor="Red" /><br />
        <asp:Label ID="Label1" runat="server" Text="Usuario" /> <dx:ASPxTextBox ID="txtNombreUsuario" runat="server" /><br />
        <asp:Label ID="Label2" runat="server" Text="Clave" /> <dx:ASPxTextBox ID="txtClave" runat="server" TextMode="Password" /><br />
        <dx:ASPxHyperLink ID="lnkOlvidoContraseña" runat="server" Text="¿Olvidó su contraseña?" /><br />
        <dx:ASPxButton ID="btnAceptar" runat="server" Text="Aceptar" OnClick="btnAceptar_Click" /><br />
        <asp:Label ID="lblInfoRegistro" runat="server" Text="¿No tiene una cuenta?" /> <dx:ASPxButton ID="btnRegistrar" runat="server" Text="Registrarse" />
    </form>
</body>
</html>
