/*
 * Tests drive the बोजा कमी करणे form through the Web helper one tab at a time, then check the
 * returned pages, the database rows and the files on disk. Each helper takes the page returned by
 * the one before it and posts against that page, so the tabs must run in order: Basics, then
 * Charge and the survey save, then Bank, Upload, Agree, the OTP link and preview. Hub creates a
 * new user and a new Web for each test, so nothing is shared between tests except the server's
 * database, upload drive and SMS log. Surveys and Files read stored rows and files back by
 * application id.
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
    // बोजा कमी करणे (removal of a charge, mutation 7): frm_boja_kami_karne and its print rpt_boja_kami_karne_rdlc.
    public class BojaKamiKarneTests
    {
        // A user of the test's own (its dashboard lists only this test's applications), signed in with the village chosen.
        static (Web web, Page hub, string user) Hub()
        {
            var user = Web.NewUser("bkk");
            // A new Web for each call, so no session or page state carries from one test to the
            // next.
            var web = new Web();
            return (web, web.Village(user), user);
        }

        // Tab 1 saved from the hub's बोजा कमी करणे button: the draft's id.
        static (Web web, Page page, long id, string mobile, string user) Applicant()
        {
            var (web, hub, user) = Hub();
            var (page, id, mobile) = Basics(web, hub);
            return (web, page, id, mobile, user);
        }

        static (Page page, long id, string mobile) Basics(Web web, Page hub)
        {
            // The hub's button opens the form, and the basics are posted against that returned
            // page so its form state goes with them.
            var page = web.Post(hub, "btnRemoveBoja_7");
            // A fresh mobile for each applicant, so LastOtp(mobile) and the SMS check match only
            // this application's messages.
            var mobile = Web.NewMobile();
            page = web.Post(page, "btnBasics", new()
            {
                ["txtApplicantFName"] = "सुनील", ["txtApplicantMName"] = "रामचंद्र", ["txtApplicantLName"] = "पाटील",
                ["txtApplicantFName_en"] = "Sunil", ["txtApplicantMName_en"] = "Ramchandra", ["txtApplicantLName_en"] = "Patil",
                ["txtMobileNo"] = mobile, ["txtApplicantEmail_ID"] = "sunil@example.com"
            });
            return (page, page.ApplnId, mobile);
        }

        // Tab 2: the charge entered by mutation 1450, every listed survey ticked and added.
        static Page Charge(Web web, Page page)
        {
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "1450" });
            // Collects the name of every row checkbox in the available-survey grid, found by the
            // $chkBoxSelect suffix, so every listed survey gets ticked.
            var boxes = page.Doc.QuerySelectorAll("input[type=checkbox]").Select(e => e.GetAttribute("name")).Where(n => n.EndsWith("$chkBoxSelect"));
            // "on" is the value a browser sends for a ticked checkbox. ToDictionary throws if two
            // boxes share a name.
            return web.Post(page, "btnAddKhataNo", boxes.ToDictionary(b => b, b => "on"));
        }

        /// <summary>
        /// The date goes in as dd/MM/yyyy. BankDetailsAreSaved shows that an ISO date is refused,
        /// and that this one reads back from the database as 2019-06-15.
        /// </summary>
        static Page Bank(Web web, Page page) => web.Post(page, "btnBank", new()
        {
            ["txtLoanDate"] = "15/06/2019", ["txtBankName"] = "Bank of Maharashtra", ["txtJavakNo"] = "BOM/2024/99",
            ["txtLoanAmount"] = "500000", ["txtLoanDeal"] = "कर्जाची पूर्ण परतफेड"
        });

        /// <summary>
        /// Each input gets a file named after it. For example, FileUpload2 is sent as
        /// FileUpload2.pdf with the Web.Pdf() bytes, and that name appears in the upload message.
        /// </summary>
        static Page Upload(Web web, Page page, params string[] inputs) =>
            web.Post(page, "fileUpload", files: inputs.ToDictionary(i => i, i => (i + ".pdf", Web.Pdf())));

        /// <summary>
        /// No button is named. The choice itself is passed as the postback target, so picking the
        /// radio option posts the form.
        /// </summary>
        static Page Agree(Web web, Page page, string choice = "iagree") => web.Post(page, null, new() { ["agree"] = choice }, choice);

        // Everything up to the final submit: surveys saved, bank details, both documents, agreement, OTP sent, preview.
        static (Web web, Page page, long id, string mobile, string user) Filled()
        {
            var (web, hub, user) = Hub();
            var (page, id, mobile) = Fill(web, hub);
            return (web, page, id, mobile, user);
        }

        static (Page page, long id, string mobile) Fill(Web web, Page hub)
        {
            var (page, id, mobile) = Basics(web, hub);
            page = web.Post(Charge(web, page), "btnSurvey");
            page = Upload(web, Bank(web, page), "FileUpload2", "FileUpload3");
            // The OTP link is clicked only after the agreement is accepted. This sends the code
            // that LastOtp later reads.
            page = web.Click(Agree(web, page), "lnkGetOTP");
            // The preview page is returned because it carries the window.open call for the report.
            return (web.Post(page, "btnpreview"), id, mobile);
        }

        /// <summary>
        /// The OTP and the agreement choice are sent together, so a test can get either one wrong
        /// on its own.
        /// </summary>
        static Page Submit(Web web, Page page, string otp, string choice = "iagree") =>
            web.Post(page, "btnFinalSubmit", new() { ["varifyotp"] = otp, ["agree"] = choice });

        /// <summary>
        /// Each row becomes "pin/pin1 mut_no", ordered by pin1, for example "12/1 1450,12/2 1450",
        /// which splits into two entries. With no rows, string_agg gives null, which becomes "" and
        /// splits into a single empty entry. The table name is spliced into the SQL because a
        /// parameter cannot name a table.
        /// </summary>
        static string[] Surveys(string table, long id) =>
            ((string)Web.Scalar($"select string_agg(concat(pin,'/',pin1,' ',mut_no), ',' order by pin1) from mhror_pde.{table} where application_id=@id", ("id", id)) ?? "").Split(',');

        // A grid's command link (Select$0, Delete$0) posted as its __doPostBack does.
        static Page Command(Web web, Page page, string grid, string argument)
        {
            // The HTML is decoded so that entity-encoded quotes match the pattern's literal ones.
            // The grid prefix plus [^']* captures the full control name, and the argument is
            // escaped because $ in Select$0 is special in a regex.
            var m = Regex.Match(WebUtility.HtmlDecode(page.Html), @"__doPostBack\('(" + grid + @"[^']*)','" + Regex.Escape(argument) + @"'\)");
            Assert.True(m.Success, "no " + argument + " in " + grid + "\n" + page.Text);
            // The captured control name becomes the event target and the argument becomes the
            // event argument, as __doPostBack would post them.
            return web.Post(page, null, null, m.Groups[1].Value, argument);
        }

        /// <summary>
        /// Stored files are found by their "id#" prefix in any folder under Web.Drive. Only the
        /// file names are returned, for comparison.
        /// </summary>
        static string[] Files(long id) => Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories).Select(Path.GetFileName).ToArray();

        // The hub's D list after signing in again, and the form its Edit link opens.
        static Page Reopen(Web web, string user, long id)
        {
            var drafts = web.Post(web.SignIn(user), "btnShowDrafts");
            // Picks the Edit link whose table row mentions the application id.
            var edit = drafts.Doc.QuerySelectorAll("[id$=lnkEdit]").First(e => e.Closest("tr").TextContent.Contains(id.ToString())).Id;
            // Clicking Edit returns only a script that opens the form, so the form itself is
            // fetched with a separate Get.
            Assert.Contains("window.open('frm_boja_kami_karne.aspx')", web.Click(drafts, edit).Html);
            return web.Get("frm_boja_kami_karne.aspx");
        }

        [Fact]
        public void ApplicantIsSavedAsDraftWithItsId()
        {
            var (web, page, id, mobile, user) = Applicant();
            Assert.Contains("Application Id is " + id, page.Html);
            // The draft row must match the id, mobile and user together, and its mut_type of 7
            // matches the button btnRemoveBoja_7.
            Assert.Equal(7, Convert.ToInt32(Web.Scalar("select mut_type from mhror_pde.pde_application_draft where application_id=@id and applicant_mob=@m and username=@u", ("id", id), ("m", mobile), ("u", user))));
            Assert.Equal("272500010001", Web.Scalar("select ccode from mhror_pde.pde_bojakamikarane_temp where application_id=@id", ("id", id)));
        }

        [Fact]
        public void MutationNumberListsChargedSurveysAndTheTickedOnesAreSaved()
        {
            var (web, page, id, mobile, user) = Applicant();
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "1450" });
            // Searching mutation 1450 alone lists its surveys with the charging bank's name.
            Assert.Contains("बँक ऑफ महाराष्ट्र", page.Find("gdvAvailableSurvey").TextContent);
            page = Charge(web, page);
            Assert.Contains("12/1", page.Find("gdvSelectedSurvey").TextContent);
            Assert.Contains("12/2", page.Find("gdvSelectedSurvey").TextContent);
            web.Post(page, "btnSurvey");
            // The order by pin1 inside Surveys puts 12/1 before 12/2, which lets the arrays be
            // compared exactly.
            Assert.Equal(new[] { "12/1 1450", "12/2 1450" }, Surveys("pde_bojakamikarane_survey_temp", id));
        }

        [Fact]
        public void BankDetailsAreSaved()
        {
            var (web, page, id, mobile, user) = Applicant();
            page = Charge(web, page);
            // An ISO date, with the javak number, amount and deal left out, brings back an error
            // and no script to move to the next tab.
            var refused = web.Post(page, "btnBank", new() { ["txtLoanDate"] = "2019-06-15", ["txtBankName"] = "Bank of Maharashtra" });
            Assert.Contains("ShowErrorMesage(", refused.Html);
            Assert.DoesNotContain("btnNextClick2()", refused.Html);
            Bank(web, page);   // without pressing the survey save: the bank tab saves the charged surveys itself
            // The khatedar name and khata number come from the charge that mutation 1450 found,
            // not from anything typed on the bank tab.
            Assert.Equal("Bank of Maharashtra|500000|BOM/2024/99|2019-06-15|रामचंद्र पाटील|101", Web.Scalar(
                "select concat_ws('|', bank_name, loan_amount, javak_no, loan_issue_date, khatedar_fname || ' ' || khatedar_lname, khata_no) from mhror_pde.pde_bojakamikarane_temp where application_id=@id", ("id", id)));
            Assert.Equal(new[] { "12/1 1450", "12/2 1450" }, Surveys("pde_bojakamikarane_survey_temp", id));
        }

        [Fact]
        public void DocumentsUploadAndOpenTheAgreement()
        {
            var (web, page, id, mobile, user) = Applicant();
            // The agreement option is absent until both documents are in.
            Assert.False(page.Has("iagree"));
            page = Upload(web, Bank(web, web.Post(Charge(web, page), "btnSurvey")), "FileUpload2", "FileUpload3");
            Assert.Contains("FileUpload2.pdf फाइल अपलोड झाली", page.Text);
            // Stored names follow the pattern id#document number#document name#input name#.pdf.
            // They are sorted because the order from GetFiles is not fixed.
            Assert.Equal(new[] { id + "#1#बँकेचे ना हरकत प्रमाणपत्र#FileUpload2#.pdf", id + "#2#ओळखपत्र#FileUpload3#.pdf" }, Files(id).OrderBy(f => f));
            Assert.True(page.Has("iagree"));
        }

        [Fact]
        public void RightOtpSubmitsTheApplicationAfterPreview()
        {
            var (web, page, id, mobile, user) = Filled();
            // The preview answers with a script that opens the report for this id.
            Assert.Contains($"window.open('rpt_boja_kami_karne_rdlc.aspx?id={id}')", page.Html);
            var preview = web.Get("rpt_boja_kami_karne_rdlc.aspx?id=" + id);
            Assert.Contains("applnid" + id, preview.Text);   // before submit only the draft tables hold it
            Assert.Contains("12/1, 12/2", preview.Text);
            Assert.Contains("कर्जाची पूर्ण परतफेड", preview.Find("rptBoja").TextContent);

            page = Submit(web, page, Web.LastOtp(mobile));
            Assert.Contains("Your Application Id is " + id, page.Html);
            // After submit, the application row exists with the status "Received".
            Assert.Equal("Received", Web.Scalar("select status_msg from mhror_pde.pde_application where application_id=@id and mut_type=7", ("id", id)));
            Assert.Equal("Bank of Maharashtra|BOM/2024/99|2019-06-15", Web.Scalar("select concat_ws('|', bank_name, javak_no, loan_issue_date) from mhror_pde.pde_bojakamikarane where application_id=@id", ("id", id)));
            Assert.Equal(new[] { "12/1 1450", "12/2 1450" }, Surveys("pde_bojakamikarane_survey", id));
            // The draft row and both temp tables must be empty after submit. The three counts add
            // up as a bigint, so the expected value is 0L.
            Assert.Equal(0L, Web.Scalar("select (select count(*) from mhror_pde.pde_application_draft where application_id=@id) + (select count(*) from mhror_pde.pde_bojakamikarane_temp where application_id=@id) + (select count(*) from mhror_pde.pde_bojakamikarane_survey_temp where application_id=@id)", ("id", id)));
            // Web.Sms() lines start with the mobile number. The confirmation must carry this
            // application's number.
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("आपला अर्ज क्र. " + id));
        }

        [Fact]
        public void PrintFromTheHubShowsTheSubmittedApplication()
        {
            var (web, page, id, mobile, user) = Filled();
            Submit(web, page, Web.LastOtp(mobile));
            var hub = web.SignIn(user);
            var print = hub.Doc.QuerySelectorAll("[id$=lnkPrint]").First(e => e.Closest("tr").TextContent.Contains(id.ToString())).Id;
            // The hub's Print link writes a space after id=, unlike the preview's link, and the
            // assertion expects that space.
            Assert.Contains($"window.open('rpt_boja_kami_karne_rdlc.aspx?id= {id}')", web.Click(hub, print).Html);
            var report = web.Get("rpt_boja_kami_karne_rdlc.aspx?id=" + id);
            Assert.Contains("applnid" + id, report.Text);   // after submit only the submitted tables hold it
            Assert.Contains("12/1, 12/2", report.Text);
            Assert.Contains("BOM/2024/99", report.Find("rptBoja").TextContent);

            // After Print, the hub's button starts a new application; its preview leaves the hub's Print on the submitted one.
            var (next, nextId, _) = Fill(web, web.Village(user));
            Assert.Contains("window.open('rpt_boja_kami_karne_rdlc.aspx?id=" + nextId, next.Html);
            Assert.NotEqual(id, nextId);
            hub = web.SignIn(user);
            // Clicking Print for the first id again must show the first application's javak
            // number, not the newer draft's.
            web.Click(hub, hub.Doc.QuerySelectorAll("[id$=lnkPrint]").First(e => e.Closest("tr").TextContent.Contains(id.ToString())).Id);
            Assert.Contains("BOM/2024/99", web.Get("rpt_boja_kami_karne_rdlc.aspx?id=" + id).Find("rptBoja").TextContent);
        }

        [Fact]
        public void WrongOtpOrNoAgreementIsRefused()
        {
            var (web, page, id, mobile, user) = Filled();
            var otp = Web.LastOtp(mobile);
            // Picks a code that cannot be the real one: 1234, or 4321 if the real OTP is 1234.
            page = Submit(web, page, otp == "1234" ? "4321" : "1234");
            Assert.Contains("ShowErrorMesage('OTP चेक करा", page.Html);
            // The right OTP with "disagree" gets the same OTP message, and nothing is stored.
            page = Submit(web, page, otp, "disagree");
            Assert.Contains("ShowErrorMesage('OTP चेक करा", page.Html);
            Assert.Equal(0L, Web.Scalar("select count(*) from mhror_pde.pde_application where application_id=@id", ("id", id)));
        }

        [Fact]
        public void ChargeMustBeFoundTickedAndAdded()
        {
            var (web, page, id, mobile, user) = Applicant();
            // Saving the survey tab before adding anything only brings back a prompt message.
            Assert.Contains("ShowSuccessMesage('कृपया बोजा कमी करावयाचा फेरफार आणि सर्वे समाविष्ट करा.')", web.Post(page, "btnSurvey").Html);
            // Mutation 9999 gives a message and no available-survey grid.
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "9999" });
            Assert.Contains("बोजाच फक्त", page.Html);
            Assert.False(page.Has("gdvAvailableSurvey"));
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "1450" });
            // Adding with nothing ticked gives the same prompt with a "...!" ending, and no survey
            // rows are saved.
            Assert.Contains("ShowSuccessMesage('कृपया बोजा कमी करावयाचा फेरफार आणि सर्वे समाविष्ट करा...!')", web.Post(page, "btnAddKhataNo").Html);
            Assert.Equal(0L, Web.Scalar("select count(*) from mhror_pde.pde_bojakamikarane_survey_temp where application_id=@id", ("id", id)));
        }

        [Fact]
        public void EmptyEnglishNameIsFlagged()
        {
            var (web, hub, user) = Hub();
            // Only the Marathi first name and the mobile are sent. The English names stay empty,
            // which the validation summary reports.
            var page = web.Post(web.Post(hub, "btnRemoveBoja_7"), "btnBasics", new() { ["txtApplicantFName"] = "सुनील", ["txtMobileNo"] = Web.NewMobile() });
            Assert.Contains("First name (English) is required", page.Find("ValidationSummary1").TextContent);
        }

        [Fact]
        public void OnlyPdfUploadsAreAccepted()
        {
            var (web, page, id, mobile, user) = Applicant();
            // The bytes are a real PDF, but the .txt name is refused, so the check goes by the
            // file name.
            page = web.Post(page, "fileUpload", files: new() { ["FileUpload2"] = ("noc.txt", Web.Pdf()) });
            Assert.Contains("ShowSuccessMesage('Only .pdf files are allowed')", page.Html);
            // Posting the upload with no file at all gives a separate message.
            Assert.Contains("ShowSuccessMesage('Please select file')", web.Post(page, "fileUpload").Html);
            Assert.Empty(Files(id));
            Assert.False(page.Has("iagree"));
        }

        [Fact]
        public void DraftReopensFromTheHubWithItsEntries()
        {
            var (web, page, id, mobile, user) = Applicant();
            // Only the bank's certificate is uploaded, so the identity document is still pending
            // when the draft reopens.
            Upload(web, Bank(web, web.Post(Charge(web, page), "btnSurvey")), "FileUpload2");
            page = Reopen(web, user, id);
            Assert.Equal("सुनील", page.Value("txtApplicantFName"));
            Assert.Equal(mobile, page.Value("txtMobileNo"));
            Assert.Equal("1450", page.Value("txtKhatedarName"));
            Assert.Equal("BOM/2024/99", page.Value("txtJavakNo"));
            Assert.Contains("12/2", page.Find("gdvSelectedSurvey").TextContent);
            Assert.Contains("बँकेचे ना हरकत प्रमाणपत्र", page.Find("gdvFiles").TextContent);
            // The document dropdown offers only types that have not been uploaded yet.
            Assert.Contains("ओळखपत्र", page.Find("ddlDocSelect").TextContent);
            Assert.DoesNotContain("बँकेचे ना हरकत प्रमाणपत्र", page.Find("ddlDocSelect").TextContent);
        }

        [Fact]
        public void ReopenedDraftsDocumentsCanBeViewedDeletedAndUploadedAgain()
        {
            var (web, page, id, mobile, user) = Applicant();
            Upload(web, Bank(web, web.Post(Charge(web, page), "btnSurvey")), "FileUpload2");
            page = Reopen(web, user, id);
            // Select$0 answers with the stored file's bytes as the body, compared as ASCII text
            // with Web.Pdf().
            Assert.Equal(Encoding.ASCII.GetString(Web.Pdf()), Command(web, page, "gdvFiles", "Select$0").Html);
            page = Command(web, page, "gdvFiles", "Delete$0");
            Assert.Empty(Files(id));
            Assert.False(page.Has("gdvFiles"));
            // Re-upload takes the document type from ddlDocSelect. Value 6 is stored as ओळखपत्र
            // under the uploaded file's own name, with no input-name part.
            page = web.Post(page, "btnUploadEdit", new() { ["ddlDocSelect"] = "6" }, files: new() { ["reUploadFile"] = ("id.pdf", Web.Pdf()) });
            Assert.Equal(new[] { id + "#6#ओळखपत्र#id.pdf" }, Files(id));
            Assert.Contains("ओळखपत्र", page.Find("gdvFiles").TextContent);
        }
    }
}
