/*
 * Root master page code-behind with an empty load handler. The header, main and footer panes
 * render from markup alone.
 */
using Connecting_Web;
using DevExpress.Web;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Connecting_Web
{
    public partial class RootMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
