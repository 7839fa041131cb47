<%@ Page Language="C#" MasterPageFile="~/MainMaster.Master" CodeBehind="FormCategoriaProducto.aspx.cs" Inherits="Connecting.Web.FormCategoriaProducto" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Categorías de producto</h2>
    <dx:ASPxFormLayout ID="flyAprobacion" runat="server">
        <dx:LayoutItem runat="server" Caption="Perfil de producto">
            <dx:ASPxComboBox ID="cmbPerfilProducto" runat="server" AutoPostBack="true" DataTextField="NombrePerfilProducto" DataValueField="IdPerfilProducto" />
        </dx:LayoutItem>
    </dx:ASPxFormLayout>
    <dx:ASPxLabel ID="lblError" runat="server" ForeColor="Red" />
    <dx:ASPxGridView ID="grid" runat="server" KeyFieldName="IdCategoriaProducto" OnRowInserting="grid_RowInserting" OnRowUpdating="grid_RowUpdating" OnRowDeleting="grid_RowDeleting" OnAfterPerformCallback="grid_AfterPerformCallback">
        <Columns>
            <dx:GridViewCommandColumn ShowNewButtonInHeader="true" ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataColumn FieldName="IdCategoriaProducto" Caption="Código" ReadOnly="true" />
            <dx:GridViewDataColumn FieldName="NombreCategoriaProducto" Caption="Categoría" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
