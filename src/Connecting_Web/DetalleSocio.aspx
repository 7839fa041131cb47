<%@ Page Language="C#" CodeBehind="DetalleSocio.aspx.cs" Inherits="Connecting.Web.DetalleSocio" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Socio</title>
    <script>function MostrarArchivo(ubicacion) { window.open(ubicacion); }</script>
</head>
<body>
    <form id="form1" runat="server">
        <dx:ASPxFormLayout ID="frlSocio" runat="server">
            <dx:LayoutItem runat="server" Caption="Socio: ">
                <p>Dirección: <dx:ASPxLabel ID="lblDireccion" runat="server" /><br />
                Skype: <dx:ASPxLabel ID="lblSkype" runat="server" /><br />
                Página web: <dx:ASPxLabel ID="lblPaginaWeb" runat="server" /><br />
                Teléfono: <dx:ASPxLabel ID="lblTelefono" runat="server" /><br />
                Empleados: <dx:ASPxLabel ID="lblEmpleados" runat="server" /><br />
                Año de fundación: <dx:ASPxLabel ID="lblFunadacion" runat="server" /></p>
                <h3>Certificaciones</h3>
                <dx:ASPxGridView ID="gridCertificaciones" runat="server" OnAfterPerformCallback="gridCertificaciones_AfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombreCertificacion" Caption="Certificación" /><dx:GridViewDataColumn FieldName="Cumple" /></Columns>
                </dx:ASPxGridView>
                <h3>Contactos</h3>
                <dx:ASPxGridView ID="gridContactos" runat="server" OnAfterPerformCallback="gridContactos_AfterPerformCallback" OnCustomErrorText="gridContactos_CustomErrorText">
                    <Columns>
                        <dx:GridViewDataColumn FieldName="NombreContacto" Caption="Nombre" /><dx:GridViewDataColumn FieldName="Puesto" />
                        <dx:GridViewDataColumn FieldName="CorreoElectronico" Caption="Correo" /><dx:GridViewDataColumn FieldName="NumeroTelefono" Caption="Teléfono" />
                    </Columns>
                </dx:ASPxGridView>
                <h3>Países a los que exporta</h3>
                <dx:ASPxGridView ID="gridPaisExporta" runat="server" OnAfterPerformCallback="gridPaisExporta_AfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombrePais" Caption="País" /></Columns>
                </dx:ASPxGridView>
                <h3>Mercados de crecimiento</h3>
                <dx:ASPxGridView ID="gridMercadosCrecimiento" runat="server" OnAfterPerformCallback="gridMercadosCrecimiento_AfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="NombrePais" Caption="País" /></Columns>
                </dx:ASPxGridView>
                <h3>Crecimiento de exportaciones</h3>
                <dx:ASPxGridView ID="gridAumentoPorcentual" runat="server" OnAfterPerformCallback="gridAumentoPorcentual_AfterPerformCallback">
                    <Columns><dx:GridViewDataColumn FieldName="Anio" Caption="Año" /><dx:GridViewDataColumn FieldName="Porcentaje" /></Columns>
                </dx:ASPxGridView>
                <dx:ASPxMemo ID="txtDescripcionCrecimientoExport" runat="server" />
                <h3>Mercados que desea contactar</h3>
                <dx:ASPxCheckBoxList ID="lstMercadoSolicita" runat="server" DataTextField="NombrePais" DataValueField="IdPais" />
                <h3>Compradores que busca</h3>
                <dx:ASPxCheckBoxList ID="lstPerfilComprador" runat="server" DataTextField="ActividadComercial" DataValueField="IdActividadComercial" />
                Otros: <dx:ASPxTextBox ID="txtOtrosCompradorBusca" runat="server" /><br />
                Detalle: <dx:ASPxMemo ID="txtDetalleCompradorBusca" runat="server" /><br />
                Cliente para contacto inmediato: <dx:ASPxMemo ID="txtClienteCtoInmediato" runat="server" />
                <h3>Documentos adjuntos</h3>
                <dx:ASPxGridView ID="gridDocumentosAdjuntos" runat="server" OnAfterPerformCallback="gridDocumentosAdjuntos_AfterPerformCallback">
                    <Columns>
                        <dx:GridViewDataColumn FieldName="NombreArchivo" Caption="Documento">
                            <DataItemTemplate><dx:ASPxHyperLink ID="hlkDocAdjunto" runat="server" OnLoad="hlkDocAdjunto_Load" /></DataItemTemplate>
                        </dx:GridViewDataColumn>
                    </Columns>
                </dx:ASPxGridView>
            </dx:LayoutItem>
        </dx:ASPxFormLayout>
    </form>
</body>
</html>
