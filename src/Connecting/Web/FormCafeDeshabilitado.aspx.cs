/*
 * Code-behind for a page whose load handler is empty, so the page shows only what its markup
 * declares.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Connecting;

namespace Connecting.Web
{
    public partial class FormCafeDeshabilitado : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
