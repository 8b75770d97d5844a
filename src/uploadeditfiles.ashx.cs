/*
 * Receives posted files for an application identified by session values and stores each PDF in a
 * folder built from those values. ProcessRequest builds the folder from the configured drive and
 * the d_name, t_name, v_name, applicationid_new and mutname session entries. It creates that
 * folder and stores its path in Session["path"] for later pages. Both branches of the form flag
 * then save every posted .pdf file into that folder, naming each one from the application id,
 * fileNo and the ddlitem session entry.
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
    public class uploadeditfiles : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        DataTable dt_doclist = new DataTable();
        DataTable dt_docbind = new DataTable();
        DataTable dtFiles = new System.Data.DataTable();

        clsCommonFunction cls = new clsCommonFunction();
        /// <summary>
        /// Root prefix for every upload folder, read from the drive app setting when the handler
        /// instance is created.
        /// </summary>
        String drive = ConfigurationManager.AppSettings["drive"];

        long applicationid;
        string[] _FileName;
        int fileNo;
        string path;

        public void ProcessRequest(HttpContext context)
        {
            string upldnme = Convert.ToString(context.Session["mutname"]);

            // Example: drive "D:", d_name "A", t_name "B", v_name "C", applicationid_new 42 and
            // mutname "M" give D:\PDE UPLOADS\A\B\C\42_M. Missing session values become empty
            // text, or 0 for the id.
            path = drive +"\\PDE UPLOADS\\"+ Convert.ToString(context.Session["d_name"]) + "\\" + Convert.ToString(context.Session["t_name"]) + "\\"+Convert.ToString(context.Session["v_name"]) +"\\" + Convert.ToInt64(context.Session["applicationid_new"])+"_"+upldnme;


            // CreateDirectory also creates missing parent folders and does nothing when the folder
            // already exists.
            Directory.CreateDirectory(path);

            context.Session["path"] = path;


            // A missing or zero form entry converts to 0 and takes the else branch, which saves to
            // the path built above.
            if (Convert.ToInt32(context.Session["form"]) == 1)
            {
                applicationid = Convert.ToInt64(context.Session["applicationid_new"]);

                path = drive+ "\\PDE UPLOADS\\" + Convert.ToString(context.Session["d_name"]) + "\\" + Convert.ToString(context.Session["t_name"]) + "\\" + Convert.ToString(context.Session["v_name"]) + "\\" + Convert.ToInt64(context.Session["applicationid_new"]) + "_" + Convert.ToString(context.Session["mutname"]);

                Boolean exists = System.IO.Directory.Exists(path);

                if (!exists)
                {
                    Directory.CreateDirectory(path);

                    context.Session["path"] = path;
                }

                if (context.Request.Files.Count > 0)
                {
                    HttpFileCollection files = context.Request.Files;
                    for (int i = 0; i < files.Count; i++)
                    {
                        HttpPostedFile file = files[i];
                        string fname = Path.GetFileName(file.FileName);

                        string fname_new = Path.GetFileNameWithoutExtension(fname);

                        string fname_ext = Path.GetExtension(fname).ToLower();



                        // The extension was lowercased, so .PDF also matches; files of other types
                        // are skipped without any message.
                        if (fname_ext == ".pdf")
                        {
                            int itemcode = Convert.ToInt32(context.Session["ddlvalue"]);

                            
                                 // Saved name is id#fileNo#ddlitem#original; with id 42, fileNo at
                                 // its default 0 and ddlitem "Deed", scan.pdf becomes
                                 // 42#0#Deed#scan.pdf.
                                 file.SaveAs(path + "\\" + Convert.ToInt64(context.Session["applicationid_new"])+ "#" + fileNo +"#"+ Convert.ToString(context.Session["ddlitem"])+"#"+fname_new + fname_ext);

                        }
                    }
                }
            }
            else
            {
                // Any exception while saving is caught and discarded, so the client receives no
                // error text.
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

                                file.SaveAs(path + "\\" + Convert.ToInt64(context.Session["applicationid_new"])+ "#" + fileNo +"#"+ Convert.ToString(context.Session["ddlitem"])+"#"+fname_new + fname_ext);
                            }
                        }

                    }
                    else
                    {
                        // Only this branch tells the client that no files were posted.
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
        /// False makes ASP.NET create a new instance for each request, so fields such as path and
        /// applicationid are not shared between requests.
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
