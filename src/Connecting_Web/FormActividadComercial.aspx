<%@ Page Language="C#" MasterPageFile="~/MainMaster.Master" CodeBehind="FormActividadComercial.aspx.cs" Inherits="Connecting.Web.FormActividadComercial" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Actividades comerciales</h2>
    <dx:ASPxGridView ID="grid" runat="server" KeyFieldName="IdActividadComercial" OnRowInserting="grid_RowInserting" OnRowUpdating="grid_RowUpdating" OnRowDeleting="grid_RowDeleting">
        <Columns>
            <dx:GridViewCommandColumn ShowNewButtonInHeader="true" ShowEditButton="true" ShowDeleteButton="true" />
            <dx:GridViewDataColumn FieldName="IdActividadComercial" Caption="Código" ReadOnly="true" />
            <dx:GridViewDataColumn FieldName="ActividadComercial" Caption="Actividad comercial" />
        </Columns>
    </dx:ASPxGridView>
</asp:Content>
