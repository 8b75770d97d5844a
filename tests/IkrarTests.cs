/*
 * Drives the mutation-3 agreement form and the older frm_Gahankhat form through Web. Open signs in
 * and presses the hub button, Draft saves tab 1 and takes the id, and Pick and Agreement fill tab
 * 2. The tests then upload the deed, request and enter the OTP, and check the pages, mhror_pde
 * rows keyed by ikrar_id or application_id, files under Web.Drive and the sent SMS. frm_Gahankhat
 * shows no id, so those tests give each applicant a unique name and look the application up by it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CalroMex.Tests
{
    // इकरार (mutation 3): frm_Ikrar, its print frm_IkrarAppln, and the older form frm_Gahankhat.
    public class IkrarTests
    {
        // Signs in (as the given user), chooses शिवाजीनगर and presses the hub's इकरार button.
        static (Web web, Page page) Open(string user = "testuser")
        {
            var web = new Web();
            var hub = web.Village(user);
            return (web, web.Post(hub, "btnEkrar_3"));
        }

        // Tab 1: the applicant, saved as a draft; returns the draft's id from the page's setApplnID call.
        static (Web web, Page page, long id) Draft(string mobile, string user = "testuser")
        {
            var (web, page) = Open(user);
            page = web.Post(page, "btnNext1", new()
            {
                ["txtApplicantFName"] = "रामचंद्र", ["txtApplicantMName"] = "गणपत", ["txtApplicantLName"] = "पाटील",
                ["txtApplicantFNameEn"] = "Ramchandra", ["txtApplicantLNameEn"] = "Patil", ["txtApplicantMob"] = mobile
            });
            // ApplnId is the id taken from the page's setApplnID call.
            return (web, page, page.ApplnId);
        }

        // Tab 2: khata 101, रामचंद्र, all surveys selected at once.
        static Page Pick(Web web, Page page)
        {
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "101" });
            page = web.Change(page, "ddlKhatedar", "रामचंद्र#गणपत#पाटील#");
            // In the grid, ctl01 is the header row, whose checkbox selects every survey; the data
            // rows start at ctl02.
            return web.Change(page, "gdvKhatedarPins_ctl01_chkBoxSelectAll", "on");
        }

        // Tab 2: the agreement's details, then btnNext2.
        static Page Agreement(Web web, Page page, string amount = "250000")
        {
            // amount is a parameter so that AgreementWithoutAmountIsNotSaved can post it empty.
            return web.Post(page, "btnNext2", new()
            {
                ["txtIkrarDate"] = "15/01/2024", ["txtAmount"] = amount, ["txtOurwardNo"] = "BOM/2024/17",
                ["txtBankName"] = "Bank of Maharashtra", ["txtBankAddress"] = "शिवाजीनगर, पुणे"
            });
        }

        /// <summary>
        /// The ikrar tables key their rows by ikrar_id, which holds the application id, so the
        /// column is passed in. The table and column names are interpolated into the SQL, so only
        /// fixed names are used.
        /// </summary>
        static long Count(string table, string column, long id) =>
            Convert.ToInt64(Web.Scalar($"select count(*) from mhror_pde.{table} where {column} = @id", ("id", id)));

        [Fact]
        public void AgreementIsDraftedConfirmedByOtpSubmittedAndPrinted()
        {
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile);
            Assert.Equal(mobile, Web.Scalar("select applicant_mob from mhror_pde.pde_application_draft where application_id = @id and mut_type = 3", ("id", id)));

            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "101" });
            page = web.Change(page, "ddlKhatedar", "रामचंद्र#गणपत#पाटील#");
            // ctl02 and ctl03 are the first two data rows, surveys 12/1 and 12/2.
            page = web.Change(page, "gdvKhatedarPins_ctl02_chkBoxSelect", "on");
            page = web.Change(page, "gdvKhatedarPins_ctl03_chkBoxSelect", "on");
            // The two selected rows' areas add up to 2.0000, shown with four decimals.
            Assert.Equal("2.0000", page.Value("txtKhatedarTotalArea"));
            Assert.Contains("12/2", page.Find("gdvSelectedPins").TextContent);
            page = Agreement(web, page);
            // The typed "250000" is stored as the number 250000.
            Assert.Equal(250000m, Web.Scalar("select ikrar_amt from mhror_pde.pde_ikrar_draft where ikrar_id = @id", ("id", id)));
            // One draft survey row is stored per selected survey, so two here.
            Assert.Equal(2L, Count("pde_ikrar_survey_draft", "ikrar_id", id));

            page = web.Post(page, "btnUpload", null, files: new() { ["FileUpload1"] = ("deed.pdf", Web.Pdf()) });
            Assert.Contains("deed.pdf फाइल अपलोड झाली", page.Find("StatusLabel1").TextContent);
            // The stored name is the id, then 1, then the document type, then the uploaded name,
            // each joined by '#'.
            Assert.Single(Directory.GetFiles(Web.Drive, id + "#1#इकरार पत्र#deed.pdf", SearchOption.AllDirectories));

            // The OTP link is posted with the declaration ticked, and the code is read from the
            // SMS lines right after.
            page = web.Click(page, "lnkGetOTP", new() { ["declaration"] = "chkBoxAccept" });
            var otp = Web.LastOtp(mobile);
            page = web.Post(page, "btnpreview");
            Assert.Contains("window.open('frm_IkrarAppln.aspx?id=" + id + "')", page.Html);
            var preview = web.Get("frm_IkrarAppln.aspx?id=" + id);
            Assert.Contains("Bank of Maharashtra", preview.Text);
            Assert.Contains("12/1", preview.Text);

            page = web.Post(page, "btnSaveIkrar", new() { ["txtOTP"] = otp });
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("Received", Web.Scalar("select status_msg from mhror_pde.pde_application where application_id = @id", ("id", id)));
            // The bank's outward number is stored on the row for khata 101.
            Assert.Equal("BOM/2024/17", Web.Scalar("select bank_outwardno from mhror_pde.pde_ikrar where ikrar_id = @id and khata_no = '101'", ("id", id)));
            Assert.Equal(2L, Count("pde_ikrar_survey", "ikrar_id", id));
            // Both counts must be zero: the draft application and its draft surveys are removed on
            // submit.
            Assert.Equal(0L, Count("pde_application_draft", "application_id", id) + Count("pde_ikrar_survey_draft", "ikrar_id", id));
            // This SMS text has no space after "क्र." before the id.
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("अर्ज क्र." + id));

            // The print page also accepts the id with a space after "id=".
            var print = web.Get("frm_IkrarAppln.aspx?id= " + id);
            Assert.Contains("रामचंद्र गणपत पाटील", print.Text);
            Assert.Contains("12/1, 12/2", print.Text);
        }

        [Fact]
        public void WrongOtpIsRefused()
        {
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile);
            page = Agreement(web, Pick(web, page));
            // Here the OTP is requested without the declaration field being posted.
            page = web.Click(page, "lnkGetOTP");
            page = web.Post(page, "btnpreview");
            page = web.Post(page, "btnSaveIkrar", new() { ["txtOTP"] = "0000" });
            Assert.Contains("OTP चेक करा", page.Html);
            // A wrong code submits nothing, and the agreement draft stays.
            Assert.Equal(0L, Count("pde_application", "application_id", id));
            Assert.Equal(1L, Count("pde_ikrar_draft", "ikrar_id", id));
        }

        [Fact]
        public void AgreementWithoutAmountIsNotSaved()
        {
            var (web, page, id) = Draft(Web.NewMobile());
            page = Agreement(web, Pick(web, page), amount: "");
            // An empty amount brings the not-saved message, and no draft agreement row is written.
            Assert.Contains("माहिती साठवली नाही", page.Html);
            Assert.Equal(0L, Count("pde_ikrar_draft", "ikrar_id", id));
        }

        [Fact]
        public void UploadOtherThanPdfIsRefused()
        {
            var (web, page, id) = Draft(Web.NewMobile());
            page = web.Post(page, "btnUpload", null, files: new() { ["FileUpload1"] = ("deed.txt", Encoding.ASCII.GetBytes("text")) });
            Assert.Contains("फक्त .PDF फाईल निवडा", page.Html);
            // The refused upload leaves no file starting with the id and '#'.
            Assert.Empty(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
        }

        [Fact]
        public void DraftReopenedFromHubShowsItsDataAndGoesOn()
        {
            // A fresh user, so the draft list holds only this draft and lnkEdit opens it.
            var user = Web.NewUser("ikr");
            var (web, page, id) = Draft(Web.NewMobile(), user);
            page = Agreement(web, Pick(web, page));
            web.Post(page, "btnUpload", null, files: new() { ["FileUpload1"] = ("deed.pdf", Web.Pdf()) });

            // A new Web signs in again as the same user before the draft is reopened.
            web = new Web();
            var drafts = web.Post(web.SignIn(user), "btnShowDrafts");
            Assert.Contains("window.open('frm_Ikrar.aspx')", web.Click(drafts, "lnkEdit").Html);
            page = web.Get("frm_Ikrar.aspx");
            Assert.Equal("रामचंद्र", page.Value("txtApplicantFName"));
            Assert.Equal("Ramchandra", page.Value("txtApplicantFNameEn"));
            Assert.Equal("Bank of Maharashtra", page.Value("txtBankName"));
            Assert.Equal("15/01/2024", page.Value("txtIkrarDate"));
            Assert.Contains("12/2", page.Find("gdvSelectedPins").TextContent);
            Assert.Contains("इकरार पत्र", page.Find("gdvFiles").TextContent);
            // Raises the files grid's Select command for row 0, which returns the stored PDF.
            Assert.StartsWith("%PDF", web.Post(page, null, null, "gdvFiles", "Select$0").Html);

            // Delete$1 removes the second selected survey, 12/2, from the grid.
            page = web.Post(page, null, null, "gdvSelectedPins", "Delete$1");
            Assert.DoesNotContain("12/2", page.Find("gdvSelectedPins").TextContent);
            // btnNext2 saves tab 2, after which the draft survey rows hold only 12/1.
            web.Post(page, "btnNext2");
            Assert.Equal("12/1", Web.Scalar("select string_agg(pincase, ',') from mhror_pde.pde_ikrar_survey_draft where ikrar_id = @id", ("id", id)));

            // Deleting the only file removes it from disk, and the files grid is no longer
            // rendered.
            page = web.Post(page, null, null, "gdvFiles", "Delete$0");
            Assert.Empty(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
            Assert.False(page.Has("gdvFiles"));
        }

        // frm_Gahankhat, reached by URL after the hub's इकरार button: a khatedar found by name, khata 102's survey 15.
        static (Web web, Page page, string name) Gahankhat()
        {
            var (web, _) = Open();
            // The eight hex characters of a new Guid make the applicant name unique; it is the
            // only way ApplicationOf can find this application.
            var name = "अर्जदार " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The form is reached by URL, still in the session that Open signed in and gave a
            // village.
            var page = web.Get("frm_Gahankhat.aspx");
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "जाधव", ["txtApplicantName"] = name });
            page = web.Change(page, "ddlKhatedar", "सुरेश#बाबूराव#जाधव#");
            // ctl02 is the khatedar's first khata row, whose surveys then show in gdvKhatedarPin.
            page = web.Change(page, "gdvKhatedarNos_ctl02_chkBoxSelect", "on");
            Assert.Contains("16/2", page.Find("gdvKhatedarPin").TextContent);
            return (web, page, name);
        }

        /// <summary>
        /// Gives null when no application carries the name, which GahankhatWithoutSurveysIsNotSaved
        /// checks.
        /// </summary>
        static object ApplicationOf(string name) => Web.Scalar("select application_id from mhror_pde.pde_application where applicant_name = @n", ("n", name));

        [Fact]
        public void GahankhatSavesChosenSurveyWithItsPdfAndOpensReceiptAndPrint()
        {
            var (web, page, name) = Gahankhat();
            // The first survey row, 15, is added to the selected grid.
            page = web.Post(page, "btnAddSurvey", new() { ["gdvKhatedarPin_ctl02_chkBoxSelect"] = "on" });
            Assert.Contains("15", page.Find("gdvSelectedPins").TextContent);
            // Button1 uploads the file with the acceptance box ticked.
            page = web.Post(page, "Button1", new() { ["chkBoxAccept"] = "on" }, files: new() { ["phtUpload"] = ("mortgage.pdf", Web.Pdf()) });
            page = web.Post(page, "btnSaveIkrar");
            var id = Convert.ToInt64(ApplicationOf(name));
            // After a save, the save button comes back disabled.
            Assert.True(page.Find("btnSaveIkrar").HasAttribute("disabled"));
            // Survey 15 has no sub-number, so pincase and pin are both 15.
            Assert.Equal("15|15", Web.Scalar("select string_agg(pincase || '|' || pin, ',') from mhror_pde.pde_ikrar_survey where ikrar_id = @id", ("id", id)));
            // The file is kept under its uploaded name in a folder named from the id and the
            // document type.
            Assert.True(File.Exists(Path.Combine(Web.Drive, "PDE UPLOADS", "_" + id + "_इकरार", "mortgage.pdf")));

            Assert.Contains("window.open('frm_Receipt.aspx?id= " + id + "')", web.Post(page, "btnGenerateReceipt").Html);
            Assert.Contains("window.open('frm_IkrarAppln.aspx?id= " + id + "')", web.Post(page, "btnGenerateAppln").Html);
            var print = web.Get("frm_IkrarAppln.aspx?id= " + id);
            // The printed pins cell has a leading space before 15.
            Assert.Contains("<th>pins</th><td> 15</td>", print.Html);
        }

        [Fact]
        public void GahankhatSelectAllOffersEverySurveyOfTheKhatedar()
        {
            var (web, _) = Open();
            var page = web.Get("frm_Gahankhat.aspx");
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "जाधव" });
            page = web.Change(page, "ddlKhatedar", "सुरेश#बाबूराव#जाधव#");
            page = web.Change(page, "gdvKhatedarNos_ctl01_chkBoxSelectAll", "on");
            // After select-all, ctl03 is the second survey row, and the first cell of the selected
            // grid reads 16/2.
            page = web.Post(page, "btnAddSurvey", new() { ["gdvKhatedarPin_ctl03_chkBoxSelect"] = "on" });
            Assert.Equal("16/2", page.Find("gdvSelectedPins").QuerySelectorAll("td").First().TextContent);
        }

        [Fact]
        public void GahankhatKeepsSurveysAddedOneAfterAnother()
        {
            var (web, page, _) = Gahankhat();
            page = web.Post(page, "btnAddSurvey", new() { ["gdvKhatedarPin_ctl02_chkBoxSelect"] = "on" });
            page = web.Change(page, "gdvKhatedarNos_ctl01_chkBoxSelectAll", "on");
            // A second add after select-all keeps the survey added first.
            page = web.Post(page, "btnAddSurvey", new() { ["gdvKhatedarPin_ctl03_chkBoxSelect"] = "on" });
            Assert.Contains("15", page.Find("gdvSelectedPins").TextContent);
            Assert.Contains("16/2", page.Find("gdvSelectedPins").TextContent);
        }

        [Fact]
        public void GahankhatWithoutSurveysIsNotSaved()
        {
            var (web, page, name) = Gahankhat();
            page = web.Post(page, "Button1", new() { ["chkBoxAccept"] = "on" }, files: new() { ["phtUpload"] = ("mortgage.pdf", Web.Pdf()) });
            page = web.Post(page, "btnSaveIkrar");
            // Saving with no surveys raises an alert, and no application carries the name.
            Assert.Contains("alert(", page.Html);
            Assert.Null(ApplicationOf(name));
        }

        [Fact]
        public void GahankhatUploadOtherThanPdfIsRefused()
        {
            var (web, page, name) = Gahankhat();
            page = web.Post(page, "Button1", new() { ["chkBoxAccept"] = "on" }, files: new() { ["phtUpload"] = ("mortgage.txt", Encoding.ASCII.GetBytes("text")) });
            Assert.Contains("Please upload file in .pdf  file format Only", page.Html);
            // The refused .txt file is not found anywhere under the upload drive.
            Assert.Empty(Directory.GetFiles(Web.Drive, "mortgage.txt", SearchOption.AllDirectories));
        }
    }
}
