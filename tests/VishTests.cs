/*
 * Tests the trustee-name-change form by walking a signed-in session through its tabs in order:
 * applicant details, khatedar and order, trustees, documents, and finally OTP, preview and final
 * submit. Results are checked in several places: the returned HTML, the temp and final tables, the
 * saved files and the SMS log. The helpers are nested in tab order, as
 * Otp(Documents(Trustees(Khatedar(web, page)))), each taking the page the previous one returned.
 * Submitted runs the whole chain and asserts success. The reopening tests sign in a second Web
 * instance as the same user, so whatever the reopened form shows must come from what the first
 * session saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CalroMex.Tests
{
    // विश्वस्तांची नावे बदलणे (mutation 55): Frm_Viswasthachi_nave_badlne and its print rpt_Viswasthachi_nave_badlne_rdlc.
    public class VishTests
    {
        /// <summary>
        /// The report page that serves as both the preview before submit and the hub's print view.
        /// </summary>
        const string Rpt = "rpt_Viswasthachi_nave_badlne_rdlc.aspx";

        // A user of the test's own (its dashboard lists only this test's applications), signed in with the village chosen.
        static (Web web, Page hub, string user) Hub()
        {
            var user = Web.NewUser("vish");
            var web = new Web();
            return (web, web.Village(user), user);
        }

        static object Db(string sql, long id) => Web.Scalar(sql, ("id", id));

        // Tab 1 saved from the hub's btnVish_55: the draft's id.
        static (Web web, Page page, long id, string mobile, string user) Applicant()
        {
            var (web, hub, user) = Hub();
            var page = web.Post(hub, "btnVish_55");
            var mobile = Web.NewMobile();
            page = web.Post(page, "btnBasics", new()
            {
                ["txtApplicantFName"] = "माधव", ["txtApplicantMName"] = "केशव", ["txtApplicantLName"] = "जोशी",
                ["txtApplicantFName_en"] = "Madhav", ["txtApplicantMName_en"] = "Keshav", ["txtApplicantLName_en"] = "Joshi",
                ["txtMobileNo"] = mobile, ["txtApplicantEmail_ID"] = "madhav@example.com"
            });
            // The draft id is taken from the page btnBasics returns. Every later query filters on
            // it.
            var id = page.ApplnId;
            return (web, page, id, mobile, user);
        }

        // Tab 2: the trust's khatedar found by name, khata 102 chosen, order number and date saved.
        static Page Khatedar(Web web, Page page)
        {
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtVisvastaKhatedarName"] = "जाधव" });
            // The khatedar's value is the three name parts joined by '#', with a trailing '#'.
            // Choosing it fills the khata grid.
            page = web.Change(page, "ddlKhatedar", "सुरेश#बाबूराव#जाधव#");
            // gdvKhataNo$ctl02$chkBoxSelect is the post name of the checkbox in the grid's first
            // data row, here khata 102.
            page = web.Post(page, "btnAddKhataNo", new() { ["gdvKhataNo$ctl02$chkBoxSelect"] = "on" });
            return web.Post(page, "btnSurvey", new() { ["txtAadeshNo"] = "DC/55/2024", ["txtAadeshDate"] = "10/01/2024" });
        }

        // The khatedar kept as trustee (rbYes fills the names) and one new trustee.
        static Page Trustees(Web web, Page page)
        {
            // Choosing rbYes copies the khatedar's Marathi names into the trustee fields. For that
            // reason only the English names are posted with the first save.
            page = web.Change(page, "rbYes", "rbYes");
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName_en"] = "Suresh", ["txtBuyerLName_en"] = "Jadhav" });
            // AddBuyer clears the trustee fields for the next entry, which
            // NewTrusteesAreAddedEditedAndRemoved checks.
            page = web.Post(page, "AddBuyer");
            return web.Post(page, "btnSaveByer", new() { ["txtBuyerFName"] = "अनंत", ["txtBuyerMName"] = "विष्णू", ["txtBuyerLName"] = "गोखले", ["txtBuyerFName_en"] = "Anant" });
        }

        // Next from tab 2, both documents uploaded.
        static Page Documents(Web web, Page page)
        {
            page = web.Post(page, "btnTab3");
            // Both files go in one post to fileUpload, each under its own upload field.
            return web.Post(page, "fileUpload", files: new() { ["FileUpload2"] = ("order.pdf", Web.Pdf()), ["FileUpload3"] = ("trustdeed.pdf", Web.Pdf()) });
        }

        // Declaration accepted, OTP sent and the preview opened: what btnFinalSubmit needs.
        static Page Otp(Web web, Page page)
        {
            page = web.Change(page, "iagree", "iagree");
            page = web.Click(page, "lnkGetOTP");
            // btnFinalSubmit is not on the page after the OTP link alone. It appears only after
            // btnpreview, so the OTP must come before the preview.
            return web.Post(page, "btnpreview");
        }

        /// <summary>
        /// Builds and submits a complete application. Tests that start from a filed application
        /// reuse its user and id.
        /// </summary>
        static (Web web, long id, string mobile, string user) Submitted()
        {
            var (web, page, id, mobile, user) = Applicant();
            page = Otp(web, Documents(web, Trustees(web, Khatedar(web, page))));
            page = web.Post(page, "btnFinalSubmit", new() { ["varifyotp"] = Web.LastOtp(mobile) });
            Assert.Contains("Application Saved Successfully", page.Html);
            return (web, id, mobile, user);
        }

        // A grid command (Select$0, Delete$1) posted as its link's __doPostBack does.
        static Page Command(Web web, Page page, string grid, string argument, Dictionary<string, string> values = null)
        {
            // HtmlDecode is needed because the page HTML-encodes the quotes in the link's script.
            // The assert makes the test fail here if the grid doesn't offer the command, before
            // anything is posted.
            Assert.Contains("__doPostBack('" + grid + "','" + argument + "')", WebUtility.HtmlDecode(page.Html));
            // A null button with the grid as event target and the command as argument reproduces
            // the link's postback.
            return web.Post(page, null, values, grid, argument);
        }

        // A dashboard row's link (lnkEdit, lnkPrint) on a freshly signed-in hub.
        static Page RowLink(Web web, Page hub, long id, string link)
        {
            // Finds the dashboard row whose application-id label text equals the id. It then
            // clicks the link in that row whose id ends with the given name. First throws if no
            // row or link matches.
            var label = hub.Doc.QuerySelectorAll("span").First(e => e.Id != null && e.Id.EndsWith("lbl_applicationid") && e.TextContent.Trim() == id.ToString());
            return web.Click(hub, label.Closest("tr").QuerySelectorAll("a").First(e => e.Id != null && e.Id.EndsWith(link)).Id);
        }

        /// <summary>
        /// Matches saved PDFs named with the id and '#' anywhere under the drive.
        /// </summary>
        static string[] Files(long id) => Directory.GetFiles(Web.Drive, id + "#*.pdf", SearchOption.AllDirectories);

        [Fact]
        public void HubButtonOpensPageAndApplicantIsSavedAsDraft()
        {
            var (_, page, id, mobile, _) = Applicant();
            Assert.Equal("/Frm_Viswasthachi_nave_badlne.aspx", page.Url.AbsolutePath);
            Assert.Equal("शिवाजीनगर", page.Find("lblVillage").TextContent);
            Assert.Contains("Application Saved As Draft", page.Html);
            Assert.Equal(55, Convert.ToInt32(Db("select mut_type from mhror_pde.pde_application_draft where application_id=@id", id)));
            Assert.Equal("विश्वस्तांची नावे बदलणे", Db("select mut_name from mhror_pde.pde_application_draft where application_id=@id", id));
            Assert.Equal(mobile, Db("select applicant_mob from mhror_pde.pde_application_draft where application_id=@id", id));
            Assert.Equal("Madhav", Db("select applicant_fname_en from mhror_pde.pde_application_draft where application_id=@id", id));
        }

        [Fact]
        public void TrustKhataAndOrderAreSaved()
        {
            var (web, page, id, _, _) = Applicant();
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtVisvastaKhatedarName"] = "जाधव" });
            Assert.Contains("सुरेश#बाबूराव#जाधव#", page.Options("ddlKhatedar"));
            page = web.Change(page, "ddlKhatedar", "सुरेश#बाबूराव#जाधव#");
            Assert.Equal("102", page.Find("gdvKhataNo").QuerySelectorAll("td").Last().TextContent);
            page = web.Post(page, "btnAddKhataNo", new() { ["gdvKhataNo$ctl02$chkBoxSelect"] = "on" });
            Assert.Contains("सुरेश बाबूराव जाधव", page.Find("gdvSelectedKhataNo").TextContent);

            page = web.Post(page, "btnSurvey", new() { ["txtAadeshNo"] = "DC/55/2024", ["txtAadeshDate"] = "10/01/2024" });
            web.Post(page, "btnSurvey"); // saved again: the rows are replaced, not added twice
            // The second btnSurvey post is why the count is 2 and not 4.
            Assert.Equal(2L, Db("select count(*) from mhror_pde.pde_vishvastanche_nave_badlne_temp where application_id=@id", id)); // one row a survey number
            // The date posted as 10/01/2024 is stored as 2024-01-10, so the form reads it day
            // first.
            Assert.Equal("DC/55/2024", Db("select distinct adesh_no from mhror_pde.pde_vishvastanche_nave_badlne_temp where application_id=@id and khata_no='102' and adesh_date='2024-01-10'", id));
            // rtrim drops the slash when pin1 is empty. Pin 15 with no pin1 gives "15/" and then
            // "15", while pin 16 with pin1 2 gives "16/2".
            Assert.Equal("15,16/2", Db("select string_agg(rtrim(concat(pin,'/',pin1),'/'),',' order by pin) from mhror_pde.pde_vishvastanche_nave_badlne_survey_temp where application_id=@id", id));
        }

        [Fact]
        public void NewTrusteesAreAddedEditedAndRemoved()
        {
            var (web, page, id, _, _) = Applicant();
            page = web.Change(Khatedar(web, page), "rbYes", "rbYes");
            Assert.Equal("सुरेश बाबूराव जाधव", page.Value("txtBuyerFName") + " " + page.Value("txtBuyerMName") + " " + page.Value("txtBuyerLName"));
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName_en"] = "Suresh", ["txtBuyerLName_en"] = "Jadhav" });
            page = web.Post(page, "AddBuyer");
            Assert.Equal("", page.Value("txtBuyerFName"));
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName"] = "अनंत", ["txtBuyerMName"] = "विष्णू", ["txtBuyerLName"] = "गोखले", ["txtBuyerFName_en"] = "Anant" });
            // Trustees are numbered from 1 in the order they were saved.
            Assert.Equal("1 सुरेश बाबूराव जाधव|2 अनंत विष्णू गोखले", Db("select string_agg(buyer_id||' '||buyer_fname||' '||buyer_mname||' '||buyer_lname,'|' order by buyer_id) from mhror_pde.pde_vishwabuyer_temp where application_id=@id", id));

            page = web.Post(page, "AddBuyer");
            // This third trustee shares the second one's first and middle names but has a
            // different last name. It is still refused with the page's duplicate message.
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName"] = "अनंत", ["txtBuyerMName"] = "विष्णू", ["txtBuyerLName"] = "पाटील" });
            Assert.Contains("नाव अगोदरच उपलब्ध आहे", page.Html);

            // Checking the edit box on row ctl03, the second trustee, loads that trustee into the
            // fields. The following save updates buyer 2 in place.
            page = web.Change(page, "gdvBuyer_ctl03_chkEdit", "on");
            Assert.Equal("अनंत", page.Value("txtBuyerFName"));
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerLName_en"] = "Gokhale" });
            Assert.Equal("Gokhale", Db("select buyer_lname_en from mhror_pde.pde_vishwabuyer_temp where application_id=@id and buyer_id=2", id));

            page = web.Change(page, "gdvBuyer_ctl02_chkEdit", "on");
            // With the first row checked, btnReset deletes that trustee. The query then shows the
            // remaining trustee renumbered from 2 to 1, and the refused duplicate was never
            // stored.
            page = web.Post(page, "btnReset");
            Assert.Contains("रेकॉर्ड डिलीट केले", page.Html);
            Assert.Equal("1 अनंत", Db("select string_agg(buyer_id||' '||buyer_fname,'|') from mhror_pde.pde_vishwabuyer_temp where application_id=@id", id));
        }

        [Fact]
        public void DocumentsAreUploadedAndDeclarationShown()
        {
            var (web, page, id, _, _) = Applicant();
            page = Documents(web, Trustees(web, Khatedar(web, page)));
            Assert.Contains("order.pdf फाइल अपलोड झाली", page.Find("StatusLabel2").TextContent);
            Assert.Contains("trustdeed.pdf फाइल अपलोड झाली", page.Find("StatusLabel3").TextContent);
            // The third '#'-separated part of each saved file name is the document type. Sorting
            // by full path makes the expected order stable.
            Assert.Equal(new[] { "धर्मादाय आयुक्त आदेश", "ओळखपत्र" }, Files(id).OrderBy(f => f).Select(f => Path.GetFileName(f).Split('#')[2]));
            // The declaration checkbox appears only once the documents are uploaded.
            Assert.True(page.Has("iagree"));
        }

        [Fact]
        public void ApplicationIsSubmittedWithOtpAfterPreview()
        {
            var (web, page, id, mobile, _) = Applicant();
            page = Documents(web, Trustees(web, Khatedar(web, page)));
            page = web.Change(page, "iagree", "iagree");
            page = web.Click(page, "lnkGetOTP");
            var otp = Web.LastOtp(mobile);
            // Sending the OTP alone does not show the submit button.
            Assert.False(page.Has("btnFinalSubmit"));
            page = web.Post(page, "btnpreview");
            Assert.Contains("window.open('" + Rpt + "?id=" + id + "')", page.Html);
            var preview = web.Get(Rpt + "?id=" + id);
            // The report joins survey numbers with a comma and a space, as in "15, 16/2", and
            // lists the uploaded deed by its file name.
            foreach (var text in new[] { "DC/55/2024", "10/01/2024", "सुरेश बाबूराव जाधव", "15, 16/2", "अनंत विष्णू गोखले", "माधव केशव जोशी", "trustdeed.pdf" })
                Assert.Contains(text, preview.Text);

            page = web.Post(page, "btnFinalSubmit", new() { ["varifyotp"] = otp });
            // The success message names the mutation and the application id.
            Assert.Contains("Application Saved Successfully विश्वस्तांची नावे बदलणे. Your Application Id is " + id, page.Html);
            Assert.Equal("Received", Db("select status_msg from mhror_pde.pde_application where application_id=@id and mut_type=55", id));
            Assert.Equal("DC/55/2024", Db("select adesh_no from mhror_pde.pde_vishvastanche_nave_badlne where application_id=@id and khata_no='102'", id));
            Assert.Equal(2L, Db("select count(*) from mhror_pde.pde_vishvastanche_nave_badlne_survey where application_id=@id", id));
            // Both trustees are expected in the final table under this ccode.
            Assert.Equal(2L, Db("select count(*) from mhror_pde.pde_vishwabuyer where application_id=@id and ccode='272500010001'", id));
            // Adding the three counts checks in one query that the draft row and both temp tables
            // were emptied on submit.
            Assert.Equal(0L, Db("select (select count(*) from mhror_pde.pde_application_draft where application_id=@id) + (select count(*) from mhror_pde.pde_vishwabuyer_temp where application_id=@id) + (select count(*) from mhror_pde.pde_vishvastanche_nave_badlne_temp where application_id=@id)", id));
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("आपला अर्ज क्र. " + id + " पुढील कार्यवाहीसाठी"));
        }

        [Fact]
        public void HubPrintShowsSubmittedApplication()
        {
            var (_, id, _, user) = Submitted();
            // A fresh session reaches the print view only through the hub.
            var web = new Web();
            var hub = RowLink(web, web.Post(web.SignIn(user), "btnShowSubmitted"), id, "lnkPrint");
            // The hub's print link has a space after "id=", and the report is requested in exactly
            // that form. For id 42 the request is "rpt_Viswasthachi_nave_badlne_rdlc.aspx?id= 42".
            Assert.Contains("window.open('" + Rpt + "?id= " + id + "')", hub.Html);
            var print = web.Get(Rpt + "?id= " + id);
            foreach (var text in new[] { id.ToString(), "DC/55/2024", "सुरेश बाबूराव जाधव", "15, 16/2", "अनंत विष्णू गोखले" })
                Assert.Contains(text, print.Text);
        }

        [Fact]
        public void WrongOtpIsRefused()
        {
            var (web, page, id, mobile, _) = Applicant();
            page = Otp(web, Documents(web, Trustees(web, Khatedar(web, page))));
            var otp = Web.LastOtp(mobile);
            // Posts 1601 if the real OTP is 1600, otherwise 1600, so the code always differs from
            // the one sent.
            page = web.Post(page, "btnFinalSubmit", new() { ["varifyotp"] = otp == "1600" ? "1601" : "1600" });
            Assert.Contains("OTP चेक करा/Please Confirm OTP", page.Html);
            // No final application row is expected, so the query's result is null, while the draft
            // row stays.
            Assert.Null(Db("select 1 from mhror_pde.pde_application where application_id=@id", id));
            Assert.Equal(1L, Db("select count(*) from mhror_pde.pde_application_draft where application_id=@id", id));
        }

        [Fact]
        public void DraftIsReopenedFromHubAndSubmitted()
        {
            var (web, page, id, mobile, user) = Applicant();
            // The first session leaves the application at the documents stage without submitting
            // it.
            Documents(web, Trustees(web, Khatedar(web, page)));

            var web2 = new Web();
            var hub = RowLink(web2, web2.Post(web2.SignIn(user), "btnShowDrafts"), id, "lnkEdit");
            Assert.Contains("window.open('Frm_Viswasthachi_nave_badlne.aspx')", hub.Html);
            page = web2.Get("Frm_Viswasthachi_nave_badlne.aspx");
            Assert.Equal("माधव", page.Value("txtApplicantFName"));
            Assert.Equal(mobile, page.Value("txtMobileNo"));
            Assert.Equal("DC/55/2024", page.Value("txtAadeshNo"));
            Assert.Equal("10/01/2024", page.Value("txtAadeshDate"));
            Assert.Contains("सुरेश बाबूराव जाधव", page.Find("gdvSelectedKhataNo").TextContent);
            Assert.Contains("अनंत विष्णू गोखले", page.Find("gdvBuyer").TextContent);
            Assert.Contains("ओळखपत्र", page.Find("gdvFiles").TextContent);

            // The reopened draft needs a new OTP and preview before btnFinalSubmit. The order date
            // survives the round trip in dd/MM/yyyy form.
            page = Otp(web2, page);
            page = web2.Post(page, "btnFinalSubmit", new() { ["varifyotp"] = Web.LastOtp(mobile) });
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("10/01/2024", Db("select to_char(adesh_date,'dd/MM/yyyy') from mhror_pde.pde_vishvastanche_nave_badlne where application_id=@id", id));
        }

        [Fact]
        public void ReopenedDraftDocumentsAreViewedDeletedAndReplaced()
        {
            var (web, page, id, _, user) = Applicant();
            Documents(web, Trustees(web, Khatedar(web, page)));
            var web2 = new Web();
            RowLink(web2, web2.Post(web2.SignIn(user), "btnShowDrafts"), id, "lnkEdit");
            page = web2.Get("Frm_Viswasthachi_nave_badlne.aspx");

            Assert.StartsWith("%PDF", Command(web2, page, "gdvFiles", "Select$0").Html);
            // Row [0] is the header, so tr[2] is the second document, the same row Delete$1
            // targets by its zero-based index. Cell [1] holds its type name.
            var removed = page.Find("gdvFiles").QuerySelectorAll("tr")[2].QuerySelectorAll("td")[1].TextContent;
            page = Command(web2, page, "gdvFiles", "Delete$1");
            Assert.Single(Files(id));
            // After the delete, the removed type is offered again as the last option of the
            // document list. The declaration is hidden until it is replaced.
            var offered = page.Find("ddlDocSelect").QuerySelectorAll("option").Last();
            Assert.Equal(removed, offered.TextContent);
            Assert.False(page.Has("iagree"));

            // The re-upload posts the offered type's value together with the new file. This brings
            // the saved files back to two and shows the declaration again.
            page = web2.Post(page, "btnUploadEdit", new() { ["ddlDocSelect"] = offered.GetAttribute("value") }, files: new() { ["reUploadFile"] = ("replaced.pdf", Web.Pdf()) });
            Assert.Equal(2, Files(id).Length);
            Assert.Contains(removed, page.Find("gdvFiles").TextContent);
            Assert.True(page.Has("iagree"));
        }

        [Fact]
        public void IncompleteKhatedarAndTrusteeStepsAreRefused()
        {
            var (web, page, id, _, _) = Applicant();
            // An unknown search term returns the page's not-available message.
            Assert.Contains("उपलब्ध नाही", web.Post(page, "BtnSearchKhatedar", new() { ["txtVisvastaKhatedarName"] = "999" }).Html);
            // A khata number also works as the search term.
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtVisvastaKhatedarName"] = "102" });
            page = web.Change(page, "ddlKhatedar", "सुरेश#बाबूराव#जाधव#");
            // Adding with no checkbox ticked is refused with a message.
            Assert.Contains("कृपया सर्वे निवडा", web.Post(page, "btnAddKhataNo").Html);

            page = web.Post(page, "btnAddKhataNo", new() { ["gdvKhataNo$ctl02$chkBoxSelect"] = "on" });
            // An empty order date is refused, and no temp row is written.
            page = web.Post(page, "btnSurvey", new() { ["txtAadeshNo"] = "DC/55/2024", ["txtAadeshDate"] = "" });
            Assert.Contains("माहिती साठवली नाही", page.Html);
            Assert.Equal(0L, Db("select count(*) from mhror_pde.pde_vishvastanche_nave_badlne_temp where application_id=@id", id));

            page = web.Change(page, "rbYes", "rbYes");
            page = web.Post(page, "btnTab3");
            // Moving to the documents tab without a saved trustee is refused. The btnNextClick3()
            // call is absent from the response.
            Assert.Contains("कृपया माहिती साठवा", page.Html);
            Assert.DoesNotContain("btnNextClick3()", page.Html);
        }

        [Fact]
        public void NonPdfUploadIsRefused()
        {
            var (web, page, id, _, _) = Applicant();
            page = web.Post(Trustees(web, Khatedar(web, page)), "btnTab3");
            // The files contain PDF bytes but carry .docx and .jpg names. Both are refused, and no
            // file is saved.
            page = web.Post(page, "fileUpload", files: new() { ["FileUpload2"] = ("order.docx", Web.Pdf()), ["FileUpload3"] = ("photo.jpg", Web.Pdf()) });
            Assert.Contains("फक्त PDF फाईल निवडा", page.Html);
            Assert.Empty(Files(id));
        }
    }
}
