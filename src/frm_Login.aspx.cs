/*
 * Checks a login by hashing the typed password in PostgreSQL with md5 and comparing the result
 * with the password column stored for the typed user name. On a match, it reads that user's role
 * and reference key, packs them into an encrypted token and redirects to the village selection
 * page with the token in the query string. On a mismatch, it shows an error label instead.
 */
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
                // md5 runs in the database and returns a hex string, so it can be compared as text
                // with the stored column.
                cmd.CommandText = "select md5(@pwd)";
                cmd.Parameters.AddWithValue("pwd", txtPassword.Text.Trim());
                cmd.CommandType = CommandType.Text;
                strpass = Convert.ToString(cmd.ExecuteScalar());
                Session["decrpass"] = strpass;

                cmd.Dispose();
                NpgsqlCon.Close();
            }

            // This is set before the password check, so the session holds the name even after a
            // failed attempt.
            Session["username"] = txtUsername.Text.Trim();

            string strpassword = cls.funReturnSingleValueStr("pdedb_lr", "mhror_pde.pde_users", "password", "username='" + txtUsername.Text.Trim().Replace("'", "''") + "'", "");

            if (strpassword == Convert.ToString(Session["decrpass"]))
            {
                string token;
                using (NpgsqlConnection NpgsqlCon = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Linkage Connection String1"].ToString()))
                using (NpgsqlCommand cmd = new NpgsqlCommand("select roleid, refkey from mhror_pde.pde_users where username=@user", NpgsqlCon))
                {
                    cmd.Parameters.AddWithValue("user", txtUsername.Text.Trim());
                    NpgsqlCon.Open();
                    using (NpgsqlDataReader dr = cmd.ExecuteReader())
                    {
                        dr.Read();
                        // The token is a string of key and value pairs, each written as key=&value
                        // and joined by &, for example UserName=&abc&RoleId=&2.
                        token = new PdeClassLibrary.EncryptDecrypt().Encrypt("UserName=&" + txtUsername.Text.Trim() + "&RoleId=&" + dr["roleid"] + "&ReferenceKey=&" + dr["refkey"] + "&SrverName=&landrecords.example" + "&PDE_LR", true);
                    }
                }
                // UrlEncode keeps the encrypted text intact as a single query value.
                Response.Redirect("http://localhost:3720/frm_VillageSelection.aspx?LRPde=" + Server.UrlEncode(token));
            }
            else
            {

                lblError.Text = "Incorrect username or password";
            }
        }
    }
}
