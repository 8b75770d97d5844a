/*
 * Runs the सामान्य अर्ज correction form through a Web client and checks the pages, the
 * pde_7corrections tables keyed by gen_id, the stored files and the SMS log. Draft saves tab 1 and
 * returns the application id, which serves as gen_id in every correction-table query. Khatedar
 * picks a correction type radio and then a survey, sub-survey and holder, posting the radio with
 * each step. Submit runs the OTP, preview and save sequence. The tests cover name, holder-area and
 * total-area corrections, from draft rows to final rows and prints, plus reopened drafts, two
 * sessions at once, and refusals of bad input.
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
    // सामान्य अर्ज (7/12 corrections, mutation 700): frm_GenApplication and its report rpt_GenAppln.
    public class GenApplicationTests
    {
        // Signs in, chooses शिवाजीनगर and presses the hub's सामान्य अर्ज button.
        static (Web web, Page page) Open(string user = "testuser")
        {
            // Each call gets a new Web client, so every test starts with its own session.
            var web = new Web();
            var hub = web.Village(user);
            return (web, web.Post(hub, "btnGen_700"));
        }

        // Tab 1: the applicant, saved as a draft; the id comes from the page's setApplnID call.
        static (Web web, Page page, long id) Draft(string mobile, string user = "testuser")
        {
            var (web, page) = Open(user);
            page = web.Post(page, "btnNext1", new()
            {
                ["txtApplicantFName"] = "रामचंद्र", ["txtApplicantMName"] = "गणपत", ["txtApplicantLName"] = "पाटील",
                ["txtApplicantFNameEn"] = "Ramchandra", ["txtApplicantLNameEn"] = "Patil", ["txtApplicantMob"] = mobile
            });
            return (web, page, page.ApplnId);
        }

        // Tab 2: the correction type, survey 12, sub-survey 12/1 and khatedar रामचंद्र of khata 101 (or those given).
        static Page Khatedar(Web web, Page page, string corrType, string survey = "12", string subSurvey = "12/1", string khatedar = "रामचंद्र गणपत पाटील(101)")
        {
            // The radio is posted with the same string as name and value. Posting it at each step
            // keeps the chosen correction type across postbacks.
            var type = new Dictionary<string, string> { [corrType] = corrType };
            // new(type) copies the radio into the posted fields. txtNavaneshodha carries a survey
            // number on this form.
            page = web.Post(page, "BtnSearchKhatedar", new(type) { ["txtNavaneshodha"] = survey });
            // Sub-survey and holder lists post back on change, each filling the next list. A
            // holder value is the full name followed by the khata in brackets.
            page = web.Change(page, "ddlSubSurvey", subSurvey, type);
            return web.Change(page, "ddlKhatedarKhata", khatedar, type);
        }

        // Tab 4: OTP by SMS, preview, then the entry saved with the OTP given.
        static Page Submit(Web web, Page page, string mobile, string otp = null)
        {
            page = web.Click(page, "lnkGetOTP");
            page = web.Post(page, "btnpreview");
            // With otp left null, the real code is read from the SMS log. Passing a value lets the
            // tests check the refusal path.
            return web.Post(page, "btnSaveCorrEntry", new() { ["txtOTP"] = otp ?? Web.LastOtp(mobile) });
        }

        /// <summary>
        /// The table name is spliced into the SQL text while the id is bound as a parameter. The
        /// tests pass only table names written in their own code.
        /// </summary>
        static long Count(string table, long id) =>
            Convert.ToInt64(Web.Scalar($"select count(*) from mhror_pde.{table} where gen_id = @id", ("id", id)));

        static object Value(string sql, long id) => Web.Scalar(sql, ("id", id));

        [Fact]
        public void NameCorrectionIsDraftedSubmittedWithOtpAndPrinted()
        {
            var user = Web.NewUser("gen");
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile, user);
            // The draft row carries mut_type 700, the type used for this form's applications.
            Assert.Equal(mobile, Value("select applicant_mob from mhror_pde.pde_application_draft where application_id = @id and mut_type = 700", id));

            page = Khatedar(web, page, "RadioButton1");
            // Choosing the holder lists every name on the sub-survey in gdvAllName, co-owners
            // included.
            Assert.Contains("सीता रामचंद्र पाटील", page.Find("gdvAllName").TextContent);
            page = web.ClickText(page, "gdvAllName", "Edit");
            // Edit marks row 0 and lnkBtnEditAllName opens the fields that btnSaveName writes back
            // into that grid row.
            page = web.Click(page, "lnkBtnEditAllName");
            page = web.Post(page, "btnSaveName", new() { ["txtCorrFname"] = "रामचंद्रा", ["txtCorrMname"] = "गणपतराव", ["txtCorrLname"] = "पाटील" });
            Assert.Contains("गणपतराव", page.Find("gdvAllName").TextContent);
            // Deleting row 1 drops the co-owner from the grid, so only the edited name remains to
            // be saved.
            page = web.ClickText(page, "gdvAllName", "Delete", 1);
            Assert.DoesNotContain("सीता", page.Find("gdvAllName").TextContent);
            // btnSaveAllName is pressed twice, yet the count below is one row, so saving again
            // does not duplicate the name correction.
            page = web.Post(web.Post(page, "btnSaveAllName"), "btnSaveAllName");
            Assert.Equal(1L, Count("pde_7corrections_namecorr_draft", id));
            Assert.Equal("रामचंद्रा गणपतराव", Value("select corr_khatedar_fname || ' ' || corr_khatedar_mname from mhror_pde.pde_7corrections_namecorr_draft where gen_id = @id", id));
            // The correction draft records the chosen holder's khata together with the sub-survey.
            Assert.Equal("101 12/1", Value("select khata_no || ' ' || survey from mhror_pde.pde_7corrections_draft where gen_id = @id", id));

            // The stored file name joins the id, slot number, document title and original name
            // with #, which the exact GetFiles pattern checks.
            page = web.Post(page, "btnUpload", null, files: new() { ["FileUpload1"] = ("arj.pdf", Web.Pdf()) });
            Assert.Contains("arj.pdf फाइल अपलोड झाली", page.Find("StatusLabel1").TextContent);
            Assert.Single(Directory.GetFiles(Web.Drive, id + "#1#अर्ज#arj.pdf", SearchOption.AllDirectories));

            page = web.Click(page, "lnkGetOTP");
            page = web.Post(page, "btnpreview");
            Assert.Contains("window.open('rpt_GenAppln.aspx?id=" + id + "')", page.Html);
            var preview = web.Get("rpt_GenAppln.aspx?id=" + id);
            Assert.Contains("गणपतराव", preview.Find("rptGenAppln").TextContent);

            var otp = Web.LastOtp(mobile);
            Assert.Matches("^[0-9]{6}$", otp);
            page = web.Post(page, "btnSaveCorrEntry", new() { ["txtOTP"] = otp });
            Assert.Contains("Application Saved Successfully", page.Html);
            // Posting the same OTP a second time does not report success again.
            Assert.DoesNotContain("Application Saved Successfully", web.Post(page, "btnSaveCorrEntry", new() { ["txtOTP"] = otp }).Html);
            // mut_name is the section text followed by the kind of correction, and the status is
            // Received.
            Assert.Equal("कलम १५५ नावात दुरूस्ती Received", Value("select mut_name || ' ' || status_msg from mhror_pde.pde_application where application_id = @id and mut_type = 700", id));
            Assert.Equal(1L, Count("pde_7corrections_namecorr", id));
            Assert.Equal(1L, Count("pde_7corrections", id));
            // After the save, neither draft table has rows for this id.
            Assert.Equal(0L, Count("pde_7corrections_namecorr_draft", id) + Count("pde_7corrections_draft", id));
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("अर्ज क्र. " + id));

            // A new Web client drops the session, so the hub is reached by signing in again. The
            // print URL is then read out of the window.open script.
            web = new Web();
            var hub = web.Post(web.SignIn(user), "btnShowSubmitted");
            hub = web.Click(hub, "lnkPrint");
            // Group 1 captures everything from rpt_GenAppln up to the closing quote, whatever
            // spacing follows id=.
            var url = Regex.Match(hub.Html, @"window\.open\('(rpt_GenAppln\.aspx\?id=[^']*)'\)").Groups[1].Value;
            var print = web.Get(url);
            Assert.Contains("रामचंद्रा", print.Find("rptGenAppln").TextContent);
            // The print shows the village chosen at sign-in alongside the corrected name.
            Assert.Contains("शिवाजीनगर", print.Find("rptGenAppln").TextContent);
        }

        [Fact]
        public void NameEditsOfTwoUsersAtOnceChangeEachTheirOwnRow()
        {
            var (web, page, _) = Draft(Web.NewMobile());
            // The first session marks row 1. A second session then marks row 0 on its own draft
            // before the first one saves.
            page = web.ClickText(Khatedar(web, page, "RadioButton1"), "gdvAllName", "Edit", 1);
            var (other, otherPage, _) = Draft(Web.NewMobile());
            other.ClickText(Khatedar(other, otherPage, "RadioButton1"), "gdvAllName", "Edit", 0);
            page = web.Click(page, "lnkBtnEditAllName");
            page = web.Post(page, "btnSaveName", new() { ["txtCorrFname"] = "सीताबाई", ["txtCorrMname"] = "रामचंद्र", ["txtCorrLname"] = "पाटील" });
            // Data rows only, with the header skipped. The first session's save must land on row
            // 1, not on the row the other session marked.
            var rows = page.Find("gdvAllName").QuerySelectorAll("tr").Skip(1).Select(r => r.TextContent).ToList();
            Assert.DoesNotContain("सीताबाई", rows[0]);
            Assert.Contains("सीताबाई", rows[1]);
        }

        [Fact]
        public void ReopenedCorrectionsAreSavedAgainWithoutAnEditAndAnAreaEditCanBeCancelled()
        {
            var user = Web.NewUser("gen");
            var (web, page, id) = Draft(Web.NewMobile(), user);
            page = web.ClickText(Khatedar(web, page, "RadioButton1"), "gdvAllName", "Edit");
            page = web.Post(web.Click(page, "lnkBtnEditAllName"), "btnSaveName", new() { ["txtCorrFname"] = "रामचंद्रा", ["txtCorrMname"] = "गणपत", ["txtCorrLname"] = "पाटील" });
            page = web.Post(page, "btnSaveAllName");
            // Switching to RadioButton2 reruns the holder steps with the area grid. Edit followed
            // by Cancel leaves the area at 1.2.
            page = web.ClickText(Khatedar(web, page, "RadioButton2"), "gdvKhatedarNameArea", "Edit");
            page = web.ClickText(page, "gdvKhatedarNameArea", "Cancel");
            Assert.Contains("1.2", page.Find("gdvKhatedarNameArea").TextContent);

            web = new Web();
            // The click result is not used; the form is fetched next, and it restores the name
            // correction saved before the session was dropped.
            web.Click(web.Post(web.SignIn(user), "btnShowDrafts"), "lnkEdit");
            page = web.Get("frm_GenApplication.aspx");
            Assert.Contains("रामचंद्रा", page.Find("gdvAllName").TextContent);
            // Saving with no edit after reopening still reports the name correction saved and
            // keeps the corrected first name in the draft.
            page = web.Post(page, "btnSaveAllName");
            Assert.Contains("नावात दुरुस्त केलेली माहिती साठवली आहे", page.Html);
            Assert.Contains("रामचंद्रा", Value("select string_agg(corr_khatedar_fname, ',') from mhror_pde.pde_7corrections_namecorr_draft where gen_id = @id", id).ToString());
        }

        [Fact]
        public void KhataAreaCorrectionIsEditedInGridAndSubmitted()
        {
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile);
            page = Khatedar(web, page, "RadioButton2");
            Assert.Contains("1.2", page.Find("gdvKhatedarNameArea").TextContent);
            page = web.ClickText(page, "gdvKhatedarNameArea", "Edit");
            // Disabled boxes are skipped, leaving the two editable ones. The first is saved as
            // corr_total_area_h and the second as corr_potkharaba.
            var boxes = page.Find("gdvKhatedarNameArea").QuerySelectorAll("input[type=text]").Where(b => !b.HasAttribute("disabled")).ToList();
            page = web.ClickText(page, "gdvKhatedarNameArea", "Update", 0, new() { [boxes[0].GetAttribute("name")] = "1.1500", [boxes[1].GetAttribute("name")] = "0.1000" });
            Assert.Contains("1.1500", page.Find("gdvKhatedarNameArea").TextContent);
            // The area save is pressed twice, and the one-row count after submit shows that it was
            // stored once.
            page = web.Post(web.Post(page, "btnSaveKhatedarArea"), "btnSaveKhatedarArea");
            Assert.Equal("1.1500 0.1000", Value("select corr_total_area_h || ' ' || corr_potkharaba from mhror_pde.pde_7corrections_nameareacorr_draft where gen_id = @id", id));

            page = Submit(web, page, mobile);
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("कलम १५५ क्षेत्र दुरूस्ती", Value("select mut_name from mhror_pde.pde_application where application_id = @id", id));
            // The final row stores the holder's full name, khata, sub-survey and corrected total
            // area, joined for a single check.
            Assert.Equal("रामचंद्र गणपत पाटील 101 12/1 1.1500", Value("select khatedar_fullname || ' ' || khata_no || ' ' || survey || ' ' || corr_total_area_h from mhror_pde.pde_7corrections_nameareacorr where gen_id = @id", id));
            Assert.Equal(1L, Count("pde_7corrections_nameareacorr", id));
        }

        [Fact]
        public void TotalAreaAndKhataAreaCorrectionsAreSubmittedTogetherListedAndPrinted()
        {
            var user = Web.NewUser("gen");
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile, user);
            page = Khatedar(web, page, "RadioButton3");
            // RadioButton3 takes a free-text correction, which btnSaveEtar stores against the
            // sub-survey.
            page = web.Post(page, "btnSaveEtar", new() { ["txtDurustiTapshil"] = "एकूण क्षेत्र 1.2000 ऐवजी 1.2500 करावे" });
            Assert.Equal("12/1 एकूण क्षेत्र 1.2000 ऐवजी 1.2500 करावे", Value("select survey || ' ' || tapshil from mhror_pde.pde_7corrections_totareacorr_draft where gen_id = @id", id));
            // A second correction type goes on the same draft. One submit then gives two
            // pde_application rows with different mut_name, ordered for the check.
            page = web.ClickText(Khatedar(web, page, "RadioButton2"), "gdvKhatedarNameArea", "Edit");
            var boxes = page.Find("gdvKhatedarNameArea").QuerySelectorAll("input[type=text]").Where(b => !b.HasAttribute("disabled")).ToList();
            page = web.ClickText(page, "gdvKhatedarNameArea", "Update", 0, new() { [boxes[0].GetAttribute("name")] = "1.1500", [boxes[1].GetAttribute("name")] = "0.1000" });
            page = web.Post(page, "btnSaveKhatedarArea");

            page = Submit(web, page, mobile);
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("कलम १५५ क्षेत्र दुरूस्ती,कलम १५५ ७/१२ मधील इतर भागात दुरूस्ती", Value("select string_agg(mut_name, ',' order by mut_name) from mhror_pde.pde_application where application_id = @id", id));
            Assert.Equal("एकूण क्षेत्र 1.2000 ऐवजी 1.2500 करावे", Value("select tapshil from mhror_pde.pde_7corrections_totareacorr where gen_id = @id", id));
            Assert.Equal(1L, Count("pde_7corrections_nameareacorr", id));

            web = new Web();
            var hub = web.Post(web.SignIn(user), "btnShowSubmitted");
            // The submitted list shows the id in labels whose id ends with lbl_applicationid.
            Assert.Contains(id.ToString(), hub.Doc.QuerySelectorAll("[id$=lbl_applicationid]").Select(e => e.TextContent));
            hub = web.Click(hub, "lnkPrint");
            Assert.Contains("एकूण क्षेत्र 1.2000 ऐवजी 1.2500 करावे", web.Get("rpt_GenAppln.aspx?id=" + id).Find("rptGenAppln").TextContent);
        }

        [Fact]
        public void DraftReopenedFromHubShowsItsCorrectionAndDocuments()
        {
            var user = Web.NewUser("gen");
            var (web, page, id) = Draft(Web.NewMobile(), user);
            page = web.Post(Khatedar(web, page, "RadioButton3"), "btnSaveEtar", new() { ["txtDurustiTapshil"] = "भोगवटादार वर्ग दुरूस्ती" });
            // The slot-4 upload appears in gdvEditFiles as ओळखपत्र and leaves DdlFileSelect.
            // Removing it deletes the file and puts the slot back.
            web.Post(page, "btnUpload", null, files: new() { ["FileUpload4"] = ("olakh.pdf", Web.Pdf()) });

            web = new Web();
            var drafts = web.Post(web.SignIn(user), "btnShowDrafts");
            Assert.Contains("window.open('frm_GenApplication.aspx')", web.Click(drafts, "lnkEdit").Html);
            page = web.Get("frm_GenApplication.aspx");
            Assert.Equal("रामचंद्र", page.Value("txtApplicantFName"));
            Assert.Equal("Ramchandra", page.Value("txtApplicantFNameEn"));
            Assert.Equal("भोगवटादार वर्ग दुरूस्ती", page.Value("txtDurustiTapshil"));
            Assert.Equal("12/1", page.Value("ddlSubSurvey"));
            Assert.Contains("ओळखपत्र", page.Find("gdvEditFiles").TextContent);
            Assert.DoesNotContain("ओळखपत्र", page.Find("DdlFileSelect").TextContent);

            page = web.ClickText(page, "gdvEditFiles", "काढा");
            Assert.Empty(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
            Assert.Contains("ओळखपत्र", page.Find("DdlFileSelect").TextContent);
        }

        [Fact]
        public void CoOwnersNamesAreSavedEachWithItsOwnParts()
        {
            var (web, page, id) = Draft(Web.NewMobile());
            // Survey 60 of khata 104 has two holders, and saving with no edit stores one row for
            // each.
            web.Post(Khatedar(web, page, "RadioButton1", "60", "60", "विजय हरी शेलार बापू(104)"), "btnSaveAllName");
            Assert.Equal("बापू", Value("select khatedar_topanname from mhror_pde.pde_7corrections_namecorr_draft where gen_id = @id and khatedar_fname = 'विजय'", id));
            // khatedar_topanname is an empty string, not null, for the holder whose name has no
            // such part.
            Assert.Equal("", Value("select khatedar_topanname from mhror_pde.pde_7corrections_namecorr_draft where gen_id = @id and khatedar_fname = 'कमल'", id));
        }

        [Fact]
        public void WrongOtpIsRefused()
        {
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile);
            page = web.Post(Khatedar(web, page, "RadioButton3"), "btnSaveEtar", new() { ["txtDurustiTapshil"] = "तपशील" });
            // Saving twice still leaves a single total-area draft row, which is checked after the
            // refusal.
            page = web.Post(page, "btnSaveEtar");
            // "0000" is four digits, so it cannot match the six-digit OTP and the save is refused.
            page = Submit(web, page, mobile, "0000");
            Assert.Contains("OTP चेक करा", page.Html);
            Assert.Null(Value("select 1 from mhror_pde.pde_application where application_id = @id", id));
            Assert.Equal(1L, Count("pde_7corrections_totareacorr_draft", id));
        }

        [Fact]
        public void UnknownSurveyNumberIsReported()
        {
            var (web, page, id) = Draft(Web.NewMobile());
            // Survey 999 has no data, so the message shows and the sub-survey list is not
            // rendered.
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "999" });
            Assert.Contains("सदर सर्वे क्रमांक उपलब्ध नाही", page.Html);
            Assert.False(page.Has("ddlSubSurvey"));
        }

        [Fact]
        public void CorrectedNameNotInDevanagariIsRefused()
        {
            var (web, page, id) = Draft(Web.NewMobile());
            page = Khatedar(web, page, "RadioButton1");
            page = web.ClickText(page, "gdvAllName", "Edit");
            page = web.Click(page, "lnkBtnEditAllName");
            // A Latin-letter first name is refused with the Devanagari message, and the grid keeps
            // its old text.
            page = web.Post(page, "btnSaveName", new() { ["txtCorrFname"] = "Ramchandra" });
            Assert.Contains("देवनागरी मध्ये माहिती भरणे अनिवार्य आहे", page.Html);
            Assert.DoesNotContain("Ramchandra", page.Find("gdvAllName").TextContent);
        }

        [Fact]
        public void UploadOtherThanPdfIsRefused()
        {
            var (web, page, id) = Draft(Web.NewMobile());
            // A plain-text body named .txt is refused, and nothing is written under the id prefix.
            page = web.Post(page, "btnUpload", null, files: new() { ["FileUpload1"] = ("arj.txt", Encoding.ASCII.GetBytes("text")) });
            Assert.Contains("फक्त .PDF फाईल निवडा", page.Html);
            Assert.Empty(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
        }
    }
}
