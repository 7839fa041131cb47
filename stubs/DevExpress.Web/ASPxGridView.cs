// Stand-in for the DevExpress ASPxGridView (see Editores.cs): a table of the bound rows whose commands
// (New, Edit, Update, Cancel, Delete) are postbacks raising the grid's row events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.UI;
using DevExpress.Web.Data;

namespace DevExpress.Web.Data
{
    public class ASPxDataEventArgs : CancelEventArgs
    {
        public OrderedDictionary Keys { get; } = new OrderedDictionary();
        public OrderedDictionary NewValues { get; } = new OrderedDictionary();
    }

    public class ASPxDataInsertingEventArgs : ASPxDataEventArgs { }

    public class ASPxDataUpdatingEventArgs : ASPxDataEventArgs { }

    public class ASPxDataDeletingEventArgs : ASPxDataEventArgs { }
}

namespace DevExpress.Web
{
    public class GridViewColumn
    {
        public string Caption { get; set; }
    }

    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowNewButtonInHeader { get; set; }
        public bool ShowEditButton { get; set; }
        public bool ShowDeleteButton { get; set; }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public bool ReadOnly { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridViewDataItemTemplateContainer))]
        public ITemplate DataItemTemplate { get; set; }
    }

    public class GridViewDataItemTemplateContainer : Control, INamingContainer
    {
        public int VisibleIndex { get; set; }
        internal GridViewDataColumn Column;
    }

    public class GridViewDataSecuritySettings
    {
        public bool AllowInsert { get; set; } = true;
    }

    public class ASPxGridViewAfterPerformCallbackEventArgs : EventArgs { }

    public class ASPxGridViewEditorEventArgs : EventArgs
    {
        public GridViewDataColumn Column { get; set; }
        public object KeyValue { get; set; }
        public object Value { get; set; }
    }

    public class ASPxGridViewCustomErrorTextEventArgs : EventArgs
    {
        public string ErrorText { get; set; }
    }

    public class ASPxGridView : ASPxWebControl, IPostBackEventHandler, INamingContainer
    {
        private List<object> filas;
        private string errorText;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<GridViewColumn> Columns { get; } = new List<GridViewColumn>();
        public string KeyFieldName { get; set; }
        public object DataSource { get; set; }
        public GridViewDataSecuritySettings SettingsDataSecurity { get; } = new GridViewDataSecuritySettings();
        public Dictionary<string, object> JSProperties { get; } = new Dictionary<string, object>();

        public event EventHandler<ASPxDataInsertingEventArgs> RowInserting;
        public event EventHandler<ASPxDataUpdatingEventArgs> RowUpdating;
        public event EventHandler<ASPxDataDeletingEventArgs> RowDeleting;
        public event EventHandler<ASPxGridViewAfterPerformCallbackEventArgs> AfterPerformCallback;
        public event EventHandler<ASPxGridViewEditorEventArgs> CellEditorInitialize;
        public event EventHandler<ASPxGridViewCustomErrorTextEventArgs> CustomErrorText;

        /// <summary>
        /// Key of the row whose editors are open: null for none, empty for a new row
        /// </summary>
        private string EditKey
        {
            get { return (string)ViewState["EditKey"]; }
            set { ViewState["EditKey"] = value; }
        }

        private IEnumerable<GridViewDataColumn> EditColumns
        {
            get { return Columns.OfType<GridViewDataColumn>().Where(c => c.DataItemTemplate == null); }
        }

        public override void DataBind()
        {
            filas = ((IEnumerable)DataSource).Cast<object>().ToList();
            Controls.Clear();
            for (int i = 0; i < filas.Count; i++)
                foreach (var col in Columns.OfType<GridViewDataColumn>().Where(c => c.DataItemTemplate != null))
                {
                    var container = new GridViewDataItemTemplateContainer { VisibleIndex = i, Column = col };
                    col.DataItemTemplate.InstantiateIn(container);
                    Controls.Add(container);
                }
        }

        public object GetRow(int visibleIndex)
        {
            return filas[visibleIndex];
        }

        public void CancelEdit()
        {
            EditKey = null;
        }

        private object Valor(object fila, string campo)
        {
            return fila == null || campo == null ? null : DataBinder.GetPropertyValue(fila, campo);
        }

        private T Argumentos<T>(string clave) where T : ASPxDataEventArgs, new()
        {
            var e = new T();
            e.Keys[KeyFieldName] = clave;
            foreach (var col in EditColumns)
            {
                var valor = Page.Request.Form[UniqueID + "$" + col.FieldName];
                // Each new value is the raw posted string from a plain input, or null when empty;
                // the vendor's grid takes its values from the column editors, typed by editor.
                e.NewValues[col.FieldName] = string.IsNullOrEmpty(valor) ? null : valor;
            }
            return e;
        }

        /// <summary>
        /// Commands: New, Edit:key, Update, Cancel, Delete:key
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            var comando = eventArgument.Split(new[] { ':' }, 2);
            try
            {
                switch (comando[0])
                {
                    case "New": EditKey = string.Empty; break;
                    case "Edit": EditKey = comando[1]; break;
                    case "Cancel": CancelEdit(); break;
                    // In this stub Delete fills NewValues from the posted inputs; the vendor's
                    // deleting arguments carry Keys and the row's Values instead.
                    case "Delete": RowDeleting?.Invoke(this, Argumentos<ASPxDataDeletingEventArgs>(comando[1])); break;
                    // e.Cancel is never read, and the stub changes no data itself; the vendor's
                    // grid goes on to update its data source unless a handler sets Cancel.
                    case "Update":
                        if (EditKey == string.Empty) RowInserting?.Invoke(this, Argumentos<ASPxDataInsertingEventArgs>(EditKey));
                        else RowUpdating?.Invoke(this, Argumentos<ASPxDataUpdatingEventArgs>(EditKey));
                        break;
                }
            }
            catch (Exception ex)
            {
                var e = new ASPxGridViewCustomErrorTextEventArgs { ErrorText = ex.Message };
                CustomErrorText?.Invoke(this, e);
                errorText = e.ErrorText;
                OnCallbackError(this);
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.GetPostBackEventReference(this, string.Empty);
            // Here AfterPerformCallback fires on every postback of the page; the vendor's grid
            // raises it only after one of its own callbacks.
            if (Page.IsPostBack) AfterPerformCallback?.Invoke(this, new ASPxGridViewAfterPerformCallbackEventArgs());
            if (EditKey == null) return;
            var fila = filas?.FirstOrDefault(f => Convert.ToString(Valor(f, KeyFieldName)) == EditKey);
            foreach (var col in EditColumns)
                CellEditorInitialize?.Invoke(this, new ASPxGridViewEditorEventArgs { Column = col, KeyValue = Valor(fila, KeyFieldName), Value = Valor(fila, col.FieldName) });
        }

        private void Enlace(HtmlTextWriter writer, string comando, string texto)
        {
            writer.Write("<a href=\"{0}\">{1}</a> ", HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, comando)), texto);
        }

        private void Editores(HtmlTextWriter writer, object fila)
        {
            writer.Write("<tr>");
            foreach (var col in Columns)
            {
                writer.Write("<td>");
                var dataCol = col as GridViewDataColumn;
                if (dataCol == null)
                {
                    Enlace(writer, "Update", "Guardar");
                    Enlace(writer, "Cancel", "Cancelar");
                }
                else if (dataCol.DataItemTemplate == null)
                    writer.Write("<input name=\"{0}${1}\" value=\"{2}\"{3} />", UniqueID, dataCol.FieldName, HttpUtility.HtmlAttributeEncode(Convert.ToString(Valor(fila, dataCol.FieldName))), dataCol.ReadOnly ? " readonly" : "");
                writer.Write("</td>");
            }
            writer.Write("</tr>");
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<table id=\"{0}\" border=\"1\"><tr>", ClientID);
            foreach (var col in Columns)
            {
                var cmd = col as GridViewCommandColumn;
                writer.Write("<th>{0} ", HttpUtility.HtmlEncode(col.Caption ?? (col as GridViewDataColumn)?.FieldName));
                if (cmd != null && cmd.ShowNewButtonInHeader && SettingsDataSecurity.AllowInsert) Enlace(writer, "New", "Nuevo");
                writer.Write("</th>");
            }
            writer.Write("</tr>");
            if (EditKey == string.Empty) Editores(writer, null);
            for (int i = 0; filas != null && i < filas.Count; i++)
            {
                var clave = Convert.ToString(Valor(filas[i], KeyFieldName));
                if (clave == EditKey)
                {
                    Editores(writer, filas[i]);
                    continue;
                }
                writer.Write("<tr>");
                foreach (var col in Columns)
                {
                    writer.Write("<td>");
                    var cmd = col as GridViewCommandColumn;
                    var dataCol = col as GridViewDataColumn;
                    var valor = dataCol == null ? null : Valor(filas[i], dataCol.FieldName);
                    if (cmd != null)
                    {
                        if (cmd.ShowEditButton) Enlace(writer, "Edit:" + clave, "Editar");
                        if (cmd.ShowDeleteButton) Enlace(writer, "Delete:" + clave, "Borrar");
                    }
                    else if (dataCol.DataItemTemplate != null)
                        Controls.OfType<GridViewDataItemTemplateContainer>().First(c => c.VisibleIndex == i && c.Column == dataCol).RenderControl(writer);
                    else if (valor is bool)
                        writer.Write("<input type=\"checkbox\" disabled{0} />", (bool)valor ? " checked" : "");
                    else
                        writer.Write(HttpUtility.HtmlEncode(Convert.ToString(valor)));
                    writer.Write("</td>");
                }
                writer.Write("</tr>");
            }
            if (errorText != null) writer.Write("<tr><td colspan=\"{0}\" class=\"error\">{1}</td></tr>", Columns.Count, HttpUtility.HtmlEncode(errorText));
            writer.Write("</table>");
        }
    }
}
