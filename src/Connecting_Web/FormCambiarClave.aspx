<%@ Page Language="C#" MasterPageFile="~/LightMaster.Master" CodeBehind="FormCambiarClave.aspx.cs" Inherits="Connecting.Web.FormCambiarClave" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2><dx:ASPxLabel ID="lblTitulo" runat="server" Text="Cambiar clave" /></h2>
    <dx:ASPxLabel ID="lblClavesNoCoinciden" runat="server" Text="La nueva clave y su confirmación no coinciden" Visible="false" />
    <dx:ASPxFormLayout ID="ASPxFormLayout1" runat="server">
        <dx:LayoutItem runat="server" Caption="Clave actual"><dx:ASPxTextBox ID="txtClaveActual" runat="server" TextMode="Password" /></dx:LayoutItem>
        <dx:LayoutItem runat="server" Caption="Nueva clave"><dx:ASPxTextBox ID="txtNuevaClave" runat="server" TextMode="Password" />
            <dx:ASPxLabel ID="lbMessagePassword" runat="server" Text="Nivel:" />
            <dx:ASPxLabel ID="lblNivel1" runat="server" Text="débil" /> <dx:ASPxLabel ID="lblNivel2" runat="server" Text="media" /> <dx:ASPxLabel ID="lblNivel3" runat="server" Text="fuerte" />
        </dx:LayoutItem>
        <dx:LayoutItem runat="server" Caption="Confirmar clave"><dx:ASPxTextBox ID="txtNuevaClaveConfirmar" runat="server" TextMode="Password" OnValidation="txtNuevaClaveConfirmar_Validation" /></dx:LayoutItem>
    </dx:ASPxFormLayout>
    <dx:ASPxButton ID="btnAceptarCambioClave" runat="server" Text="Aceptar" OnClientClick="callback.PerformCallback(); return false;" />
    <dx:ASPxButton ID="btnCancelarCambioClave" runat="server" Text="Cancelar" OnClientClick="location.href = 'Default.aspx'; return false;" />
    <dx:ASPxPopupControl ID="popMensajes" runat="server" ClientIDMode="Static" style="display: none">
        <dx:ASPxMemo ID="txtMensaje" runat="server" ClientIDMode="Static" ReadOnly="true" />
        <dx:ASPxButton ID="btnAceptarMsg" runat="server" Text="Aceptar" OnClientClick="popMensajes.style.display = 'none'; return false;" />
    </dx:ASPxPopupControl>
    <dx:ASPxCallback ID="callback" runat="server" OnCallback="callback_Callback">
        <ClientSideEvents CallbackComplete="function (s, e) { txtMensaje.value = e.result; popMensajes.style.display = ''; }" />
    </dx:ASPxCallback>
</asp:Content>
