<%@ Page Language="C#" MasterPageFile="~/MainMaster.Master" CodeBehind="FormCompradorLista.aspx.cs" Inherits="Connecting.Web.FormCompradorLista" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Compradores</h2>
    <dx:ASPxGridView ID="gridComprador" runat="server" KeyFieldName="IdComprador" OnCellEditorInitialize="gridComprador_CellEditorInitialize">
        <Columns>
            <dx:GridViewCommandColumn ShowEditButton="true" />
            <dx:GridViewDataColumn FieldName="NombreComercial" Caption="Nombre comercial" />
            <dx:GridViewDataColumn FieldName="NombrePais" Caption="País" />
            <dx:GridViewDataColumn FieldName="NumeroTelefono" Caption="Teléfono" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
