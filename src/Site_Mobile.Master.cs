/*
 * Code-behind for the mobile master page; its Page_Load handler is empty and runs no logic.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Npgsql;
using System.Data.Odbc;
using PdeClassLibrary;

namespace CalroMex
{
    public partial class Site_Mobile : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
