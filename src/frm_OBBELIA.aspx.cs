/*
 * Keeps the visitor's language choice in session state and sends them on to the village selection
 * page with a fixed, already URL-encoded query value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Web.UI;
using System.Web.UI.WebControls;
using PdeClassLibrary;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Dynamic;
using System.ServiceModel.Channels;

namespace CalroMex
{
    public partial class frm_OBBELIA : System.Web.UI.Page
    {
        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnLrpde_Click(object sender, EventArgs e)
        {
            // Passing false lets the current request finish normally instead of ending the
            // response at this point.
            Response.Redirect("frm_VillageSelection.aspx?LRPde=52FkDkqs084e%2bEXB%2f6NaW%2bjg2rIR4zqkdtLwbq6nZp7MyIV9BvuzOUeyMn9OpItj8616ZPi8sQHIZ31ovggaLsMkBW2msrfxCrWFhdJb6olOyr6zFbX%2bTJOmmQe3mbAm1I57nctS7A0%3d", false);
        }

        protected void ddlLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Session state carries the choice into later requests within the same session.
            Session["language"] = ddlLanguage.SelectedValue;
        }
    }
}
