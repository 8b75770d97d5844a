using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;

namespace CalroMex.Tests
{
    // Documents sent back by the office: frm_ResubmitDocs, the upload handlers uploadeditfiles.ashx and uploadfilesCopy.ashx, frm_attachments.
    public class ResubmitDocsTests
    {
        // A बोजा application of a user of the test's own that the office sent back 5 days ago, with its two documents
        // stored as frm_Boja names them (<id>#<n>#<document>#<file>.pdf in the application's folder); signed in on the hub.
        static (Web web, Page hub, long id, string dir) Rejected()
        {
            var user = Web.NewUser("rsd");
            var id = Convert.ToInt64(Web.Scalar("select nextval('mhror_pde.pde_application_id_seq')"));
            Web.Exec("insert into mhror_pde.pde_application(application_id, username, application_date, s_date, mut_type, mut_name, district_code, district_name, taluka_code, taluka_name, ccode, village_name, status_code, status_msg, corr_f_remark) " +
                "values (@id, @u, current_date - 20, current_date - 5, 2, 'बोजा', '25', 'पुणे', '1', 'हवेली', '272500010001', 'शिवाजीनगर', 3, 'Rejected', 'कर्ज मंजुरी पत्र अस्पष्ट आहे')",
                ("id", id), ("u", user));
            var dir = Path.Combine(Web.Drive, "PDE UPLOADS", "पुणे", "हवेली", "शिवाजीनगर", id + "_बोजा");
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, id + "#1#कर्ज मंजुरी पत्र#sanction.pdf"), Web.Pdf("old sanction"));
            File.WriteAllBytes(Path.Combine(dir, id + "#2#ओळखपत्र#aadhar.pdf"), Web.Pdf("aadhar"));
            var web = new Web();
            return (web, web.SignIn(user), id, dir);
        }

        // The hub's RS list, the row's EditDocs link, and the page it opens in the same session.
        static Page Open(Web web, Page hub)
        {
            var list = web.Post(hub, "btnShowReSubmitted");
            Assert.Contains("त्रुटीपूर्ततेसाठी परत", list.Find("tblDashboard").TextContent);
            var page = web.Click(list, "lnkEditDocs");
            Assert.Contains("window.open('frm_ResubmitDocs.aspx')", page.Html);
            return web.Get("frm_ResubmitDocs.aspx");
        }

        // The link (or, with a file, the button) of the grid row that shows the document.
        static Page Row(Web web, Page page, string grid, string document, string text, (string, byte[])? file = null)
        {
            var row = page.Find(grid).QuerySelectorAll("tr").First(tr => tr.TextContent.Contains(document));
            if (file == null)
                return web.Click(page, row.QuerySelectorAll("a").First(a => a.TextContent == text).Id);
            var button = row.QuerySelectorAll("input[type=submit]").First(b => b.GetAttribute("value") == text);
            return web.Post(page, button.Id, files: new() { [row.QuerySelector("input[type=file]").GetAttribute("name")] = file.Value });
        }

        static string[] Stored(string dir) => Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(x => x, StringComparer.Ordinal).ToArray();

        [Fact]
        public void SentBackApplicationListsViewsReplacesAndDeletesItsDocuments()
        {
            var (web, hub, id, dir) = Rejected();
            var page = Open(web, hub);
            Assert.Equal(id.ToString(), page.Find("lblApplnId").TextContent);
            Assert.Equal("बोजा", page.Find("lblApplnType").TextContent);
            Assert.Contains("कर्ज मंजुरी पत्र", page.Find("gdvFiles").TextContent);
            Assert.Contains("ओळखपत्र", page.Find("gdvFiles").TextContent);
            Assert.Equal(new[] { "---निवडा---" }, page.Options("ddlDocSelect"));

            Assert.StartsWith("%PDF-1.4\n%old sanction", Row(web, page, "gdvFiles", "कर्ज मंजुरी पत्र", "पहा").Html);

            // The replacement is stored under the upload handler's pattern, so the page lists it once, under its document's name.
            Row(web, page, "gdvFiles", "कर्ज मंजुरी पत्र", "बदला", ("clear.pdf", Web.Pdf("new sanction")));
            Assert.Equal(new[] { id + "#0#कर्ज मंजुरी पत्र#clear.pdf", id + "#2#ओळखपत्र#aadhar.pdf" }, Stored(dir));
            Assert.Equal(Encoding.ASCII.GetString(Web.Pdf("new sanction")), File.ReadAllText(Path.Combine(dir, id + "#0#कर्ज मंजुरी पत्र#clear.pdf")));

            page = web.Get("frm_ResubmitDocs.aspx");
            Assert.DoesNotContain(".pdf", page.Find("gdvFiles").TextContent);
            Assert.Equal(new[] { "---निवडा---" }, page.Options("ddlDocSelect"));
            page = Row(web, page, "gdvFiles", "ओळखपत्र", "काढा");
            Assert.Contains("frm_ResubmitDocs.aspx", page.Url.AbsolutePath);
            Assert.Equal(new[] { id + "#0#कर्ज मंजुरी पत्र#clear.pdf" }, Stored(dir));
            Assert.DoesNotContain("ओळखपत्र", page.Find("gdvFiles").TextContent);
            Assert.Contains("2", page.Options("ddlDocSelect"));
        }

        [Fact]
        public void NewDocumentIsUploadedAndApplicationResubmitted()
        {
            var (web, hub, id, dir) = Rejected();
            File.Delete(Path.Combine(dir, id + "#2#ओळखपत्र#aadhar.pdf"));
            var page = Open(web, hub);
            page = web.Change(page, "ddlDocSelect", "2");
            Assert.Equal("", web.PostFile("uploadeditfiles.ashx", "file0", "voter-id.pdf", Web.Pdf("voter id")));
            Assert.True(File.Exists(Path.Combine(dir, id + "#0#ओळखपत्र#voter-id.pdf")));
            Assert.Equal(HttpStatusCode.OK, web.Change(page, "ddlDocSelect", "---निवडा---").Status);
            page = web.Post(page, "btnUploadEdit");
            Assert.Contains("ओळखपत्र", page.Find("gdvFilesNew").TextContent);
            Assert.Contains("कर्ज मंजुरी पत्र", page.Find("gdvFilesNew").TextContent);
            Assert.StartsWith("%PDF-1.4\n%voter id", Row(web, page, "gdvFilesNew", "ओळखपत्र", "पहा").Html);

            page = web.Post(page, "btnSaveDocs");
            Assert.Contains("ShowEntrySuccessMesage(", page.Html);
            Assert.True(page.Find("btnSaveDocs").HasAttribute("disabled"));
            Assert.Equal("7 Doc_Resubmitted 2 बोजा 272500010001", Web.Scalar("select status_code || ' ' || status_msg || ' ' || mut_type || ' ' || mut_name || ' ' || ccode from mhror_pde.pde_application_resubmit where old_application_id=@id", ("id", id)));
            Assert.Equal(id, Web.Scalar("select old_application_id from mhror_pde.pde_application where application_id=@id", ("id", id)));
            // What the hub's RSB list selects for this user (the list has no control that starts it).
            Assert.Equal(1L, Web.Scalar("select count(*) from mhror_pde.pde_application a, mhror_pde.pde_application_resubmit b where a.username=(select username from mhror_pde.pde_application where application_id=@id) and a.application_id = b.old_application_id", ("id", id)));
        }

        [Fact]
        public void UploadCopyHandlerAnswersWithoutStoringAnything()
        {
            var (web, hub, id, dir) = Rejected();
            Open(web, hub);
            Assert.Equal("", web.PostFile("uploadfilesCopy.ashx", "file0", "extra.pdf", Web.Pdf("extra")));
            Assert.Equal(2, Stored(dir).Length);
        }

        [Fact]
        public void HandlersAskForFilesWhenNothingIsPostedOutsideAnApplication()
        {
            var web = new Web();
            web.SignIn();
            Assert.Equal("Please Select Files", web.PostJson("uploadfilesCopy.ashx", "{}"));
            Assert.Equal("Please Select Files", web.PostJson("uploadeditfiles.ashx", "{}"));
        }

        [Fact]
        public void AttachmentsPageStreamsTheSessionsDocuments()
        {
            var (web, hub, id, dir) = Rejected();
            Open(web, hub);
            var page = web.Get("frm_attachments.aspx");
            var names = page.Find("gdvWarasNames").QuerySelectorAll("tr").Skip(1).Select(tr => tr.TextContent.Trim()).ToArray();
            Assert.Equal(2, names.Length);
            var n = Array.FindIndex(names, x => x.Contains("ओळखपत्र"));
            Assert.Equal(Encoding.ASCII.GetString(Web.Pdf("aadhar")), web.ClickText(page, "gdvWarasNames", "पहा", n).Html); // the PDF alone, no page after it
        }

        [Fact]
        public void SignedOutVisitorIsTurnedAway()
        {
            Assert.Contains("frm_unAuthorizedAccess.aspx", new Web().Get("frm_ResubmitDocs.aspx").Url.AbsolutePath);
        }

        [Fact]
        public void OnlyPdfIsStored()
        {
            var (web, hub, id, dir) = Rejected();
            var page = Open(web, hub);
            page = Row(web, page, "gdvFiles", "कर्ज मंजुरी पत्र", "बदला", ("sanction.jpg", Web.Pdf("jpg")));
            Assert.Contains("Only .pdf files are allowed", page.Html);
            Assert.Equal(2, Stored(dir).Length); // the refused replacement leaves the stored PDF in place
            page = web.Change(web.Get("frm_ResubmitDocs.aspx"), "ddlDocSelect", "1");
            Assert.Equal("", web.PostFile("uploadeditfiles.ashx", "file0", "sanction.txt", Web.Pdf("text")));
            Assert.Empty(Directory.GetFiles(dir, "*.txt"));
        }
    }
}
