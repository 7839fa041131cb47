<%@ Page Language="C#" CodeBehind="DetalleComprador.aspx.cs" Inherits="Connecting.Web.DetalleComprador" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Comprador</title></head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxFormLayout ID="frlComprador" runat="server">
            <dx:LayoutItem runat="server" Caption="Comprador: ">
                <p>Dirección: <dx:ASPxLabel ID="lblDireccion" runat="server" /><br />
                País: <dx:ASPxLabel ID="lblPais" runat="server" /><br />
                Página web: <dx:ASPxLabel ID="lblPaginaWeb" runat="server" /><br />
                Teléfono: <dx:ASPxLabel ID="lblTelefono" runat="server" /><br />
                Año de fundación: <dx:ASPxLabel ID="lblAnioFundacion" runat="server" /></p>
                <h3>Certificaciones</h3>
                <dx:ASPxGridView ID="gridCertificaciones" runat="server" OnAfterPerformCallback="gridCertificaciones_AfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombreCertificacion" Caption="Certificación" /><dx:GridViewDataColumn FieldName="Cumple" /></Columns>
                </dx:ASPxGridView>
                <h3>Contactos</h3>
                <dx:ASPxGridView ID="gridContacto" runat="server" OnAfterPerformCallback="gridContacto_OnAfterPerformCallback">
                    <Columns>
                        <dx:GridViewDataColumn FieldName="NombreContacto" Caption="Nombre" /><dx:GridViewDataColumn FieldName="Puesto" />
                        <dx:GridViewDataColumn FieldName="CorreoElectronico" Caption="Correo" /><dx:GridViewDataColumn FieldName="NumeroTelefono" Caption="Teléfono" />
                    </Columns>
                </dx:ASPxGridView>
                <h3>Importaciones desde Guatemala</h3>
                <dx:ASPxGridView ID="gridImportacion" runat="server" OnAfterPerformCallback="gridImportacion_AfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombreProducto" Caption="Producto" /><dx:GridViewDataColumn FieldName="Volumen" /></Columns>
                </dx:ASPxGridView>
                <h3>Actividad comercial</h3>
                <dx:ASPxCheckBoxList ID="lstchkActividadComercial" runat="server" DataTextField="ActividadComercial" DataValueField="IdActividadComercial" />
                Otra: <dx:ASPxTextBox ID="txtActividadComercialOtros" runat="server" />
                <h3>Importaciones desde Centroamérica</h3>
                <dx:ASPxGridView ID="gridImportacionCA" runat="server" OnAfterPerformCallback="gridImportacionCA_AfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombreProducto" Caption="Producto" /><dx:GridViewDataColumn FieldName="Volumen" /></Columns>
                </dx:ASPxGridView>
                <h3>Centros de distribución</h3>
                Número de tiendas: <dx:ASPxTextBox ID="txtNumeroTiendas" runat="server" />
                <dx:ASPxGridView ID="gridCentrosDistribucion" runat="server" OnAfterPerformCallback="gridCentrosDistribucion_OnAfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="Ubicacion" Caption="Ubicación" /></Columns>
                </dx:ASPxGridView>
                <h3>Forma de importación</h3>
                <dx:ASPxRadioButtonList ID="rblFormaImmportacion" runat="server">
                    <asp:ListItem Value="D" Text="Directa" /><asp:ListItem Value="I" Text="Por intermediario" />
                </dx:ASPxRadioButtonList>
                <dx:ASPxGridView ID="gridFormaImportar" runat="server" OnAfterPerformCallback="gridFormaImportar_OnAfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombreDistribuidor" Caption="Distribuidor" /></Columns>
                </dx:ASPxGridView>
                <h3>Formas de pago</h3>
                <dx:ASPxGridView ID="gridFormaPago" runat="server" OnAfterPerformCallback="gridFormaPago_OnAfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="FormaPago" Caption="Forma de pago" /></Columns>
                </dx:ASPxGridView>
                <dx:ASPxGridView ID="gridPlazoCredito" runat="server" OnAfterPerformCallback="gridPlazoCredito_OnAfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="PlazoCredito" Caption="Plazo de crédito" /></Columns>
                </dx:ASPxGridView>
                Otra forma de pago: <dx:ASPxMemo ID="txtOtrosFormaPago" runat="server" />
                <h3>Ferias</h3>
                <dx:ASPxGridView ID="gridFeria" runat="server" OnAfterPerformCallback="gridFeria_OnAfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombreFeria" Caption="Feria" /></Columns>
                </dx:ASPxGridView>
            </dx:LayoutItem>
        </dx:ASPxFormLayout>
    </form>
</body>
</html>
