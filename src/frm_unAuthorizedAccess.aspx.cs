/*
 * Shows the unauthorized-access page. Loading it does nothing, and its login link redirects the
 * user to the external portal address.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Transactions;

namespace CalroMex
{
    public partial class frm_unAuthorizedAccess : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void lnkLogIn_Click(object sender, EventArgs e)
        {
            Response.Redirect("https://portal.example");

        }
    }
}
