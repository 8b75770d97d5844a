// Stand-in for the AjaxControlToolkit AsyncFileUpload control: does only what the site uses (a plain file input sent with a full multipart postback).
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class AsyncFileUploadEventArgs : EventArgs
    {
    }

    public class AsyncFileUpload : WebControl
    {
        public event EventHandler<AsyncFileUploadEventArgs> UploadedComplete;

        public string OnClientUploadComplete { get; set; }

        public string OnClientUploadError { get; set; }

        public HttpPostedFile PostedFile
        {
            get { return Context == null ? null : Context.Request.Files[UniqueID]; }
        }

        public bool HasFile
        {
            get { return PostedFile != null && PostedFile.ContentLength > 0; }
        }

        public void SaveAs(string fileName)
        {
            PostedFile.SaveAs(fileName);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The file travels with the page's own postback, so the form must post multipart.
            if (Page.Form != null)
                Page.Form.Enctype = "multipart/form-data";
            if (Page.IsPostBack && HasFile && UploadedComplete != null)
                UploadedComplete(this, new AsyncFileUploadEventArgs());
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"file\" name=\"" + HttpUtility.HtmlAttributeEncode(UniqueID) + "\" id=\"" + HttpUtility.HtmlAttributeEncode(ClientID) + "\" />");
        }
    }
}
