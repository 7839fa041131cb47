/*
 * Master page code-behind with an empty load handler. Content pages fill its MainContent
 * placeholder.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Connecting.Core;

namespace Connecting_Web
{
    public partial class LightMaster : System.Web.UI.MasterPage
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }


}
