using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Npgsql;
using System.Configuration;

namespace CalroMex
{
    public partial class frm_Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        PdeClassLibrary.clsCommonFunction cls = new PdeClassLibrary.clsCommonFunction();
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            using (NpgsqlConnection NpgsqlCon = new NpgsqlConnection())
            {
                string strpass = null;

                NpgsqlCon.ConnectionString = ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ToString();
                NpgsqlCon.Open();
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = NpgsqlCon;
                cmd.CommandText = "select md5(@pwd)";
                cmd.Parameters.AddWithValue("pwd", txtPassword.Text.Trim());
                cmd.CommandType = CommandType.Text;
                strpass = Convert.ToString(cmd.ExecuteScalar());
                Session["decrpass"] = strpass;

                cmd.Dispose();
                NpgsqlCon.Close();
            }

            Session["username"] = txtUsername.Text.Trim();

            string strpassword = cls.funReturnSingleValueStr("pdedb_lr", "mhror_pde.pde_users", "password", "username='" + txtUsername.Text.Trim().Replace("'", "''") + "'", "");

            if (strpassword == Convert.ToString(Session["decrpass"]))
            {
                Response.Redirect("http://localhost:3720/frm_VillageSelection.aspx?LRPde=LRPDE_TOKEN_PLACEHOLDER");
            }
            else
            {

                lblError.Text = "Incorrect username or password";
            }
        }
    }
}
