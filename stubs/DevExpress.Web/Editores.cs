// Stand-in for the DevExpress ASP.NET controls (DevExpress.Web), which no registry serves: plain
// System.Web.UI.WebControls with only the members this site calls or sets. A postback stands for the
// vendor's client-side callback.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class ASPxWebControl : WebControl
    {
        public static event EventHandler CallbackError;

        protected static void OnCallbackError(object sender)
        {
            CallbackError?.Invoke(sender, EventArgs.Empty);
        }

        public static void RedirectOnCallback(string url)
        {
            HttpContext.Current.Response.Redirect(url);
        }
    }

    public class ASPxLabel : Label { }

    public class ASPxHyperLink : HyperLink { }

    public class ASPxButton : Button { }

    public class ASPxPanel : Panel { }

    /// <summary>
    /// ASPxMenu, ASPxNavBar and ASPxPopupControl are bare panels in this stub: they render their
    /// child controls as they are, without the vendor's items, navigation or popup behaviour.
    /// </summary>
    public class ASPxMenu : Panel { }

    public class ASPxNavBar : Panel { }

    public class ASPxPopupControl : Panel { }

    public class ValidationEventArgs : EventArgs
    {
        public bool IsValid { get; set; }
        public string ErrorText { get; set; }
    }

    /// <summary>
    /// Raises Validation when the page validates; an invalid editor shows its error text after it
    /// </summary>
    public class ASPxTextBox : TextBox, IValidator
    {
        public event EventHandler<ValidationEventArgs> Validation;
        public bool IsValid { get; set; } = true;
        public string ErrorMessage { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            Page.Validators.Add(this);
        }

        public void Validate()
        {
            var e = new ValidationEventArgs { IsValid = true };
            Validation?.Invoke(this, e);
            IsValid = e.IsValid;
            ErrorMessage = e.ErrorText;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            base.Render(writer);
            if (!IsValid) writer.Write("<span class=\"error\">{0}</span>", HttpUtility.HtmlEncode(ErrorMessage));
        }
    }

    public class ASPxMemo : ASPxTextBox
    {
        public ASPxMemo()
        {
            TextMode = TextBoxMode.MultiLine;
        }
    }

    /// <summary>
    /// Nothing is chosen until the user picks an item: Value is then null
    /// </summary>
    public class ASPxComboBox : DropDownList
    {
        public object Value
        {
            get { return string.IsNullOrEmpty(SelectedValue) ? null : SelectedValue; }
        }

        protected override void OnDataBound(EventArgs e)
        {
            // The blank first item is added by this stub only; the vendor's combo box binds just
            // the data items.
            Items.Insert(0, string.Empty);
            base.OnDataBound(e);
        }
    }

    public class ASPxCheckBoxList : CheckBoxList { }

    /// <summary>
    /// Items.FindByValue(object): the item whose value matches, whatever the value's type
    /// </summary>
    public static class ListItemCollectionExtensions
    {
        public static ListItem FindByValue(this ListItemCollection items, object value)
        {
            return items.FindByValue(Convert.ToString(value));
        }
    }

    public class ASPxRadioButtonList : RadioButtonList
    {
        public object Value
        {
            get { return SelectedValue; }
            set { SelectedIndex = Items.IndexOf(Items.FindByValue(Convert.ToString(value))); }
        }
    }

    public class ASPxFormLayout : Panel
    {
        public List<LayoutItem> Items
        {
            get { return Controls.OfType<LayoutItem>().ToList(); }
        }
    }

    public class LayoutItem : Panel
    {
        public string Caption
        {
            get { return (string)ViewState["Caption"]; }
            set { ViewState["Caption"] = value; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<b>{0}</b> ", HttpUtility.HtmlEncode(Caption));
            base.RenderContents(writer);
        }
    }

    public class CallbackEventArgs : EventArgs
    {
        public string Result { get; set; }
    }

    public class CallbackClientSideEvents
    {
        public string CallbackComplete { get; set; }
    }

    /// <summary>
    /// PerformCallback() posts the page back; Callback runs when the page is valid, and its Result
    /// goes to the CallbackComplete script as e.result
    /// </summary>
    public class ASPxCallback : ASPxWebControl, IPostBackEventHandler
    {
        private string postBack;
        private string result;

        public event EventHandler<CallbackEventArgs> Callback;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public CallbackClientSideEvents ClientSideEvents { get; } = new CallbackClientSideEvents();

        public void RaisePostBackEvent(string eventArgument)
        {
            // The vendor's ASPxCallback raises Callback without validating the page; this stub
            // validates first and skips Callback, leaving no result, when any validator fails.
            Page.Validate();
            if (!Page.IsValid) return;
            var e = new CallbackEventArgs();
            Callback?.Invoke(this, e);
            result = e.Result;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            postBack = Page.ClientScript.GetPostBackEventReference(this, string.Empty);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<script>var {0} = {{ PerformCallback: function () {{ {1}; }} }};", ID, postBack);
            if (result != null)
                writer.Write("({0})({1}, {{ result: \"{2}\" }});", ClientSideEvents.CallbackComplete, ID, HttpUtility.JavaScriptStringEncode(result));
            writer.Write("</script>");
        }
    }
}
