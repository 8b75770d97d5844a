/*
 * Drives the mutation-33 form end to end through Web, checking the page, the mhror_pde tables, the
 * upload folder and the sent SMS lines. Every test starts from Hub() and walks the tabs in the
 * order the page needs: applicant, then khatedar and deal, then persons, then documents, then OTP.
 * Each static helper covers one tab and returns the page it reaches, so the tests chain them.
 * Basics is the only helper that also yields the application id, and later asserts use that id to
 * find rows and files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CalroMex.Tests
{
    // अ.पा.क. शेरा कमी करणे (mutation 33): frm_apk_shere_kami_karne and its report rpt_apk_shere_kami_karne_rdlc.
    public class ApkTests
    {
        // A user of the test's own (so the dashboard lists only its applications), signed in, village chosen.
        static (Web web, Page hub) Hub()
        {
            var user = Web.NewUser("apk");
            var web = new Web();
            return (web, web.Village(user));
        }

        // Tab 1: the applicant; returns the page and the application id it shows.
        static (Page page, long id) Basics(Web web, Page form, string mobile, string fnameEn = "Ramesh")
        {
            // An empty fnameEn leaves the English first name blank, which
            // EmptyEnglishNameShowsTheRequiredMessage relies on to raise the validation message.
            var page = web.Post(form, "btnBasics", new()
            {
                ["txtApplicantFName"] = "रमेश", ["txtApplicantMName"] = "रामचंद्र", ["txtApplicantLName"] = "पाटील",
                ["txtApplicantFName_en"] = fnameEn, ["txtApplicantLName_en"] = "Patil", ["txtMobileNo"] = mobile
            });
            // The id is read from the page's confirmation text. When that text is absent, 0 is
            // returned rather than throwing, and the validation test discards the id.
            var m = Regex.Match(page.Html, @"Application Id is (\d+)");
            return (page, m.Success ? long.Parse(m.Groups[1].Value) : 0);
        }

        // Tab 2: khata 101, khatedar रामचंद्र गणपत पाटील, his khata into the selected grid.
        static Page Choose(Web web, Page page)
        {
            // The same search box takes a khata number here and a name fragment in
            // KhatedarIsFoundChosenAndSavedWithBirthDateAndDeal.
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "101" });
            // The option value is the khatedar's name parts joined by '#'. An empty last part
            // leaves a trailing '#', and the value must match the option exactly.
            page = web.Change(page, "ddlKhatedar", "रामचंद्र#गणपत#पाटील#");
            // The khata row's checkbox is posted in the same request as btnAddKhataNo, so the add
            // button sees it checked. The khata then shows in gdvSelectedKhataNo.
            return web.Post(page, "btnAddKhataNo", new() { ["chkBoxSelect"] = "on" });
        }

        // Tab 2 saved: the chosen khata with the khatedar's birth date and the deal text.
        static Page Khatedar(Web web, Page page, string birthDate = "15/06/1990")
        {
            // The birth date goes in through a change event before saving because the page checks
            // the age on that change. KhatedarUnderEighteenIsRefused shows that a date that is too
            // young is cleared at this step.
            page = web.Change(Choose(web, page), "txtKhatedarBirthDate", birthDate);
            // The deal text is posted together with btnSurvey, the step that writes the khatedar
            // rows to pde_apksherakamikarne_temp.
            return web.Post(page, "btnSurvey", new() { ["txtAPKDeal"] = "अज्ञान पालनकर्ता शेरा कमी करावा" });
        }

        /// <summary>
        /// Both PDFs go up in one post, one per upload control.
        /// RightOtpSubmitsApplicationAndSendsConfirmation then expects exactly two files whose
        /// names start with the id and '#'.
        /// </summary>
        static Page Upload(Web web, Page page) =>
            web.Post(page, "fileUpload", files: new() { ["FileUpload2"] = ("janm.pdf", Web.Pdf()), ["FileUpload3"] = ("olakh.pdf", Web.Pdf()) });

        // Tab 4: agree, ask for the OTP and preview.
        static Page Otp(Web web, Page page)
        {
            // The order matters: agree first, then request the OTP, then preview. The preview page
            // carries the report's window.open script.
            page = web.Change(page, "iagree", "iagree");
            page = web.Click(page, "lnkGetOTP");
            return web.Post(page, "btnpreview");
        }

        static Page Submit(Web web, Page page, string otp) =>
            web.Post(page, "btnFinalSubmit", new() { ["varifyotp"] = otp });

        /// <summary>
        /// The table name is interpolated into the SQL, so only fixed names are passed; the id goes
        /// in as a parameter.
        /// </summary>
        static long Count(string table, long id) =>
            Convert.ToInt64(Web.Scalar($"select count(*) from mhror_pde.{table} where application_id=@id", ("id", id)));

        [Fact]
        public void HubButtonOpensFormAndApplicantIsSavedAsDraft()
        {
            var (web, hub) = Hub();
            var form = web.Post(hub, "btnApak_33");
            Assert.EndsWith("frm_apk_shere_kami_karne.aspx", form.Url.AbsolutePath);
            Assert.Equal("शिवाजीनगर", form.Find("lblVillage").TextContent);
            var mobile = Web.NewMobile();
            var (page, id) = Basics(web, form, mobile);
            // The setApplnID call in the page's script proves that the page holds the same id the
            // confirmation text showed.
            Assert.Contains("setApplnID(" + id + ")", page.Html);
            // The draft row must match the id, mut_type 33 and the new mobile together, so a row
            // from another test cannot satisfy the assert.
            Assert.Equal("रमेश", Web.Scalar("select applicant_fname from mhror_pde.pde_application_draft where application_id=@id and mut_type=33 and applicant_mob=@m", ("id", id), ("m", mobile)));
        }

        [Fact]
        public void EmptyEnglishNameShowsTheRequiredMessage()
        {
            var (web, hub) = Hub();
            var (page, _) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile(), fnameEn: "");
            Assert.Contains("First name (English) आवश्यक", page.Find("ValidationSummary1").TextContent);
        }

        [Fact]
        public void KhatedarIsFoundChosenAndSavedWithBirthDateAndDeal()
        {
            var (web, hub) = Hub();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile());
            var byName = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "कुलकर्णी" });
            // The name search lists a khatedar whose fourth name part is filled. Khatedar then
            // repeats the khata-number search on the same page.
            Assert.Contains("गणेश#दत्तात्रय#कुलकर्णी#बाळू", byName.Options("ddlKhatedar"));
            page = Khatedar(web, byName);
            Assert.Contains("101", page.Find("gdvSelectedKhataNo").TextContent);
            // distinct collapses the temp rows, one per survey, into a single line. The birth date
            // typed as dd/MM/yyyy comes back from the column as yyyy-MM-dd.
            Assert.Equal("रामचंद्र|101|1990-06-15|अज्ञान पालनकर्ता शेरा कमी करावा", Web.Scalar(
                "select string_agg(distinct khatedar_fname || '|' || khata_no || '|' || khatedar_birth_date || '|' || apk_deal, ',') from mhror_pde.pde_apksherakamikarne_temp where application_id=@id", ("id", id)));
            // Each survey row stores its number split into pin and pin1, and ordering by pin1
            // makes the joined text stable: 12/1 then 12/2.
            Assert.Equal("12/1,12/2", Web.Scalar("select string_agg(pin || '/' || pin1, ',' order by pin1) from mhror_pde.pde_apksherakamikarne_survey_temp where application_id=@id", ("id", id)));
        }

        [Fact]
        public void KhatedarUnderEighteenIsRefused()
        {
            var (web, hub) = Hub();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile());
            // Subtracting 17 years from today gives someone who turns 17 today, one year short of
            // the 18 the page requires.
            page = web.Change(Choose(web, page), "txtKhatedarBirthDate", DateTime.Today.AddYears(-17).ToString("dd/MM/yyyy"));
            Assert.Contains("व्यक्तीचे वय १८ वर्ष पूर्ण नसल्याने", page.Html);
            Assert.Equal("", page.Value("txtKhatedarBirthDate"));
            // The save is pressed anyway to show that a refused date stores no khatedar row.
            web.Post(page, "btnSurvey", new() { ["txtAPKDeal"] = "शेरा कमी करावा" });
            Assert.Equal(0L, Count("pde_apksherakamikarne_temp", id));
        }

        [Fact]
        public void PersonsAreAddedEditedAndRemoved()
        {
            var (web, hub) = Hub();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile());
            // Choosing Yes copies the khatedar's name into the person fields, so only the English
            // first name has to be typed before saving.
            page = web.Change(Khatedar(web, page), "rbYes", "rbYes");
            Assert.Equal("रामचंद्र", page.Value("txtBuyerFName"));
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName_en"] = "Ramchandra" });
            Assert.Equal(1L, Count("pde_apkbuyer_temp", id));
            // Switching back to No deletes the saved khatedar row from pde_apkbuyer_temp, bringing
            // the count from 1 to 0.
            page = web.Change(page, "rbNo", "rbNo");
            Assert.Equal(0L, Count("pde_apkbuyer_temp", id));

            // Yes again, saved straight away, re-adds the khatedar. btnReset then empties the
            // fields for a second person.
            page = web.Post(web.Change(page, "rbYes", "rbYes"), "btnSaveByer");
            page = web.Post(page, "btnReset");
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName"] = "सीता", ["txtBuyerMName"] = "रामचंद्र", ["txtBuyerLName"] = "पाटील" });
            Assert.Equal(2L, Count("pde_apkbuyer_temp", id));

            // Grid rows carry edit checkboxes whose ids end in chkEdit. Last() picks the newest
            // row, here the second person.
            string Edit(Page p) => p.Doc.QuerySelectorAll("[id$=chkEdit]").Last().Id;
            page = web.Change(page, Edit(page), "on");
            Assert.Equal("सीता", page.Value("txtBuyerFName"));
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName"] = "सीताबाई" });
            // The second person keeps buyer_id 2, so the save updated that row instead of adding a
            // third.
            Assert.Equal("सीताबाई", Web.Scalar("select buyer_fname from mhror_pde.pde_apkbuyer_temp where application_id=@id and buyer_id=2", ("id", id)));

            // Checking Edit on that row and then pressing Reset removes it from the table: only
            // the khatedar's first name is left, and the grid still lists the khatedar.
            page = web.Post(web.Change(page, Edit(page), "on"), "btnReset");
            Assert.Equal("रामचंद्र", Web.Scalar("select string_agg(buyer_fname, ',') from mhror_pde.pde_apkbuyer_temp where application_id=@id", ("id", id)));
            Assert.Contains("रामचंद्र गणपत पाटील", page.Find("gdvBuyer").TextContent);
        }

        [Fact]
        public void NoTakesOnlyTheKhatedarOffTheListedPersons()
        {
            var (web, hub) = Hub();
            var (page, _) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile());
            page = web.Post(web.Post(web.Change(Khatedar(web, page), "rbYes", "rbYes"), "btnSaveByer"), "btnReset");
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName"] = "सीता", ["txtBuyerMName"] = "रामचंद्र", ["txtBuyerLName"] = "पाटील" });
            // Switching to No after two persons are saved removes only the khatedar. The other
            // person stays listed.
            var persons = web.Change(page, "rbNo", "rbNo").Find("gdvBuyer").TextContent;
            Assert.Contains("सीता रामचंद्र पाटील", persons);
            Assert.DoesNotContain("रामचंद्र गणपत पाटील", persons);
        }

        [Fact]
        public void FileOtherThanPdfIsRefused()
        {
            var (web, hub) = Hub();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile());
            // The file carries PDF bytes but a .txt name, so the refusal follows the file name.
            page = web.Post(page, "fileUpload", files: new() { ["FileUpload2"] = ("janm.txt", Web.Pdf()) });
            Assert.Contains("फक्त PDF फाईल निवडा", page.Html);
            // The agree checkbox is missing, so the page has not moved on to the OTP tab.
            Assert.False(page.Has("iagree"));
            // No file whose name starts with the id and '#' exists in any subfolder of the upload
            // folder.
            Assert.Empty(Directory.GetFiles(Path.Combine(Web.Drive, "PDE UPLOADS"), id + "#*", SearchOption.AllDirectories));
        }

        [Fact]
        public void RightOtpSubmitsApplicationAndSendsConfirmation()
        {
            var (web, hub) = Hub();
            var mobile = Web.NewMobile();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), mobile);
            page = Khatedar(web, page);
            page = web.Change(page, "rbYes", "rbYes");
            page = web.Post(page, "btnSaveByer", new() { ["txtBuyerFName_en"] = "Ramchandra" });
            page = Upload(web, page);
            Assert.Equal(2, Directory.GetFiles(Path.Combine(Web.Drive, "PDE UPLOADS"), id + "#*.pdf", SearchOption.AllDirectories).Length);
            page = Otp(web, page);
            Assert.Contains("window.open('rpt_apk_shere_kami_karne_rdlc.aspx?id=" + id + "')", page.Html);

            // The report is fetched directly with the same Web. Its text shows the khatedar's full
            // name, the surveys joined by ", " and the birth date in dd/MM/yyyy.
            var preview = web.Get("rpt_apk_shere_kami_karne_rdlc.aspx?id=" + id);
            Assert.Contains("रामचंद्र गणपत पाटील", preview.Text);
            Assert.Contains("12/1, 12/2", preview.Text);
            Assert.Contains("15/06/1990", preview.Text);

            // LastOtp supplies the most recent code sent to this test's own mobile.
            page = Submit(web, page, Web.LastOtp(mobile));
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("Received", Web.Scalar("select status_msg from mhror_pde.pde_application where application_id=@id and mut_type=33", ("id", id)));
            // Two main rows and two survey rows (one each for 12/1 and 12/2) and one person are
            // stored. The temp table and the draft are emptied on submit, giving 0 and 0.
            Assert.Equal(new[] { 2L, 2L, 1L, 0L, 0L }, new[] { Count("pde_apksherakamikarne", id), Count("pde_apksherakamikarne_survey", id), Count("pde_apkbuyer", id),
                Count("pde_apksherakamikarne_temp", id), Count("pde_application_draft", id) });
            // Each SMS line starts with the mobile, and the match also needs the application
            // number in the text.
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("आपला अर्ज क्र. " + id));
        }

        [Fact]
        public void WrongOtpIsRefused()
        {
            var (web, hub) = Hub();
            var mobile = Web.NewMobile();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), mobile);
            // The persons tab is skipped entirely; the OTP step still runs.
            page = Otp(web, Upload(web, Khatedar(web, page)));
            page = Submit(web, page, "1000"); // the page draws its OTPs from 1525-5049
            Assert.Contains("OTP चेक करा", page.Html);
            // A wrong code creates no pde_application row and leaves the draft in place.
            Assert.Equal(0L, Count("pde_application", id));
            Assert.Equal(1L, Count("pde_application_draft", id));
        }

        [Fact]
        public void PrintFromDashboardShowsTheSubmittedApplication()
        {
            var (web, hub) = Hub();
            var mobile = Web.NewMobile();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), mobile);
            page = Otp(web, Upload(web, Khatedar(web, page)));
            Submit(web, page, Web.LastOtp(mobile));

            var list = web.Post(hub, "btnShowSubmitted");
            // The user has only this one submitted application, so the first lnkPrint belongs to
            // it.
            var printed = web.Click(list, "lnkPrint");
            // The expected script has a space after "id=", unlike the preview link, and the match
            // keeps it.
            Assert.Contains("window.open('rpt_apk_shere_kami_karne_rdlc.aspx?id= " + id + "')", printed.Html);
            var report = web.Get("rpt_apk_shere_kami_karne_rdlc.aspx?id=" + id);
            Assert.Contains("रमेश रामचंद्र पाटील", report.Text);
            Assert.Contains("रामचंद्र गणपत पाटील", report.Text);
            Assert.Contains("12/1, 12/2", report.Text);
            Assert.Contains("15/06/1990", report.Text);
        }

        // Opens the user's draft from the hub's draft list as the Edit link does.
        static Page Reopen(Web web, Page hub)
        {
            // The Edit link's script opens the form without an id. The same Web then loads that
            // URL, and the test expects the draft's data there.
            var edited = web.Click(web.Post(hub, "btnShowDrafts"), "lnkEdit");
            Assert.Contains("window.open('frm_apk_shere_kami_karne.aspx')", edited.Html);
            return web.Get("frm_apk_shere_kami_karne.aspx");
        }

        [Fact]
        public void DraftIsReopenedFromTheHub()
        {
            var (web, hub) = Hub();
            var (page, _) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile());
            // The returned page is discarded; only the data already saved matters for the reopen.
            Upload(web, Khatedar(web, page));
            page = Reopen(web, hub);
            Assert.Equal("रमेश", page.Value("txtApplicantFName"));
            // On a reopened draft the applicant fields come back disabled.
            Assert.True(page.Find("txtApplicantFName").HasAttribute("disabled"));
            Assert.Equal("15/06/1990", page.Value("txtKhatedarBirthDate"));
            Assert.Contains("101", page.Find("gdvSelectedKhataNo").TextContent);
            Assert.Contains("जन्म दाखला", page.Find("gdvFiles").TextContent);
        }

        [Fact]
        public void DocumentsOfADraftAreViewedDeletedAndReplaced()
        {
            var (web, hub) = Hub();
            var (page, id) = Basics(web, web.Post(hub, "btnApak_33"), Web.NewMobile());
            Upload(web, Khatedar(web, page));
            page = Reopen(web, hub);
            // A local function, so the folder is listed afresh after each delete or upload.
            string[] Files() => Directory.GetFiles(Path.Combine(Web.Drive, "PDE UPLOADS"), id + "#*.pdf", SearchOption.AllDirectories);

            // The view link returns the stored file's raw bytes, which begin with the PDF
            // signature.
            Assert.StartsWith("%PDF", web.Click(page, "lnkViewFile").Html);
            // Deleting a file leaves exactly one of the two on disk.
            page = web.Click(page, "lnkDeleteFile");
            Assert.Single(Files());
            Assert.Equal(2, page.Options("ddlDocSelect").Length);
            // The last document option is chosen for the replacement upload through reUploadFile.
            page = web.Post(page, "btnUploadEdit", new() { ["ddlDocSelect"] = page.Options("ddlDocSelect").Last() }, files: new() { ["reUploadFile"] = ("navin.pdf", Web.Pdf()) });
            Assert.Equal(2, Files().Length);
            // The new file is stored under its uploaded name after the id and '#'.
            Assert.Contains(Files(), f => f.EndsWith("#navin.pdf"));
            Assert.Equal(2, page.Doc.QuerySelectorAll("[id$=lnkViewFile]").Length);
        }
    }
}
