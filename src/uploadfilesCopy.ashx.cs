/*
 * Walks the files posted with a session-bound upload and picks out those with a .pdf extension,
 * reading the ddlvalue session entry as an integer for each one. Nothing is written to disk or
 * back to the session. The only output is a plain-text message, sent when the request carries no
 * files and the form session entry is not 1.
 */
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Npgsql;
using System.Data.Odbc;
using PdeClassLibrary;

namespace CalroMex
{
    public class uploadfilesCopy : IHttpHandler , System.Web.SessionState.IRequiresSessionState
    {
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();
        DataTable dtFiles = new System.Data.DataTable();

        clsCommonFunction cls = new clsCommonFunction();
        String drive = ConfigurationManager.AppSettings["drive"];

        long applicationid;
        string[] _FileName;
        int fileNo;
        string path;

        public void ProcessRequest(HttpContext context)
        {
            string upldnme = Convert.ToString(context.Session["mutname"]);


            // A missing or non-1 form value goes to the else branch. When form is 1, an empty
            // upload gets no response text.
            if (Convert.ToInt32(context.Session["form"]) == 1)
            {
                

                if (context.Request.Files.Count > 0)
                {
                    HttpFileCollection files = context.Request.Files;
                    for (int i = 0; i < files.Count; i++)
                    {
                        HttpPostedFile file = files[i];
                        string fname = Path.GetFileName(file.FileName);
                        string fname_new = Path.GetFileNameWithoutExtension(fname);

                        string fname_ext = Path.GetExtension(fname).ToLower();



                        // Lowercasing the extension lets .PDF match as well.
                        if (fname_ext == ".pdf")
                        {
                            int itemcode = Convert.ToInt32(context.Session["ddlvalue"]);

                        }
                    }
                }
            }
            else
            {
                // Any exception in this branch, such as a non-numeric ddlvalue failing the integer
                // conversion, is caught and ignored.
                try
                {
                    if (context.Request.Files.Count > 0)
                    {
                        HttpFileCollection files = context.Request.Files;
                        for (int i = 0; i < files.Count; i++)
                        {
                            HttpPostedFile file = files[i];
                            string fname = Path.GetFileName(file.FileName);
                            string fname_new = Path.GetFileNameWithoutExtension(fname);

                            string fname_ext = Path.GetExtension(fname).ToLower();


                            if (fname_ext == ".pdf")
                            {
                                int itemcode = Convert.ToInt32(context.Session["ddlvalue"]);
                            
                            }
                        }

                    }
                    else
                    {
                        // This message is sent only when form is not 1 and no files were posted.
                        context.Response.ContentType = "text/plain";
                        context.Response.Write("Please Select Files");
                    }
                }
                catch (Exception)
                {
                }
            }
            
        }

        /// <summary>
        /// False gives each request its own handler instance and its own copies of the fields.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

    }
}
