using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace CalroMex.Tests
{
    // खातेदार सविस्तर माहिती (holder details, mutation 701): frm_KhatedarDetails and its report frm_KhatedarDetailsAppln.
    public class KhatedarDetailsTests
    {
        // Signs in, chooses शिवाजीनगर and presses the hub's खातेदार सविस्तर माहिती button.
        static (Web web, Page page) Open(string user = "testuser")
        {
            var web = new Web();
            var hub = web.Village(user);
            // btnPersonalInfo_701 opens frm_KhatedarDetails for mutation 701.
            return (web, web.Post(hub, "btnPersonalInfo_701"));
        }

        // Tab 1: the khatedar found by khata number or name and chosen, the address by pincode 411005, saved as a draft.
        static (Web web, Page page, long id) Draft(string mobile, string user = "testuser", string search = "101", string khatedar = "रामचंद्र#गणपत#पाटील#")
        {
            var (web, page) = Open(user);
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = search });
            page = web.Change(page, "ddlKhatedar", khatedar);
            // Changing the pincode fills state, district and the post-office list, which btnNext1
            // then posts from.
            page = web.Change(page, "txtPincode", "411005");
            page = web.Post(page, "btnNext1", new()
            {
                ["ddlRahiwashi"] = "अनिवासी", ["ddlTalWaras"] = "Shivajinagar S.O", ["txtTalWaras"] = "हवेली", ["txtVillgWaras"] = "शिवाजीनगर",
                ["txtAddressline1"] = "घर क्र. 5", ["txtAddressline2"] = "मुख्य रस्ता", ["txtApplicantMob"] = mobile, ["txtApplicantEmail"] = "ram@example.com"
            });
            return (web, page, page.ApplnId);
        }

        /// <summary>
        /// With these two choices, the files are stored as "id#1#ओळखपत्र#aadhar#आधार कार्ड.pdf" and
        /// "id#2#रहिवासी पुरावा#vijbill#वीज बिल.pdf". Changing either value changes the expected
        /// names.
        /// </summary>
        static Page Upload(Web web, Page page) =>
            web.Post(page, "btnUpload", new() { ["ddlDocProofList"] = "1", ["ddlDocProofList1"] = "3" },
                files: new() { ["FileUpload1"] = ("aadhar.pdf", Web.Pdf()), ["FileUpload2"] = ("vijbill.pdf", Web.Pdf()) });

        static object Value(string sql, long id) => Web.Scalar(sql, ("id", id));

        [Fact]
        public void KhatedarFoundByKhataNumberIsSavedAsDraftWithAddress()
        {
            var mobile = Web.NewMobile();
            var (web, page) = Open();
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "101" });
            // The khatedar option values are "fname#mname#lname#" with a fourth part that may be
            // empty; the placeholder comes first.
            Assert.Equal(new[] { "---निवडा---", "रामचंद्र#गणपत#पाटील#", "सीता#रामचंद्र#पाटील#" }, page.Options("ddlKhatedar"));
            page = web.Change(page, "ddlKhatedar", "सीता#रामचंद्र#पाटील#");
            Assert.Equal("नाव : - सीता रामचंद्र पाटील", page.Find("lblKhatedarName").TextContent);
            page = web.Change(page, "txtPincode", "411005");
            Assert.Equal("Maharashtra Pune", page.Value("txtStateWaras") + " " + page.Value("txtDistWaras"));
            Assert.Contains("Shivajinagar S.O", page.Options("ddlTalWaras"));

            // ddlRahiwashi is not posted here, and the saved isresident comes out as रहिवासी.
            // Draft posts अनिवासी instead.
            page = web.Post(page, "btnNext1", new()
            {
                ["ddlTalWaras"] = "Shivajinagar S.O", ["txtTalWaras"] = "हवेली", ["txtVillgWaras"] = "शिवाजीनगर",
                ["txtAddressline1"] = "घर क्र. 7", ["txtApplicantMob"] = mobile, ["txtApplicantEmail"] = "sita@example.com"
            });
            Assert.Contains("Application Saved As Draft", page.Html);
            var id = page.ApplnId;
            // concat_ws skips nulls, so a missing middle name would drop out without leaving a
            // double space.
            Assert.Equal("सीता रामचंद्र पाटील " + mobile + " 701", Value("select concat_ws(' ', applicant_fname, applicant_mname, applicant_lname) || ' ' || applicant_mob || ' ' || mut_type from mhror_pde.pde_application_draft where application_id = @id", id));
            // The draft row keeps the khatedar's name as chosen, not the applicant fields.
            Assert.Equal("सीता रामचंद्र पाटील|रहिवासी|411005|Maharashtra|Pune|Shivajinagar S.O|हवेली|शिवाजीनगर|घर क्र. 7|sita@example.com",
                Value("select concat_ws('|', khatedar_fullname, isresident, pincode, state_name, dist_name, postoffice, tal_name, villg_name, addresseline1, khatedar_email) from mhror_pde.pde_khatedarinfo_draft where application_id = @id", id));
        }

        [Fact]
        public void DocumentsUploadedThenSubmittedWithOtpPreviewedAndPrinted()
        {
            var user = Web.NewUser("kd");
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile, user);

            page = Upload(web, page);
            Assert.Contains("aadhar.pdf फाइल अपलोड झाली", page.Find("StatusLabel1").TextContent);
            Assert.Contains("vijbill.pdf फाइल अपलोड झाली", page.Find("StatusLabel2").TextContent);
            Assert.Single(Directory.GetFiles(Web.Drive, id + "#1#ओळखपत्र#aadhar#आधार कार्ड.pdf", SearchOption.AllDirectories));
            Assert.Single(Directory.GetFiles(Web.Drive, id + "#2#रहिवासी पुरावा#vijbill#वीज बिल.pdf", SearchOption.AllDirectories));

            page = web.Click(page, "lnkGetOTP", new() { ["chkBoxAccept"] = "chkBoxAccept" });
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("OTP"));
            page = web.Post(page, "btnpreview");
            // The preview URL uses the lowercase "frm_khatedardetailsAppln"; the match is
            // case-sensitive.
            Assert.Contains("window.open('frm_khatedardetailsAppln.aspx?id=" + id + "')", page.Html);
            var preview = web.Get("frm_khatedardetailsAppln.aspx?id=" + id).Find("rptKhatedarDetailsAppln").TextContent;
            Assert.Contains("रामचंद्र गणपत पाटील", preview);
            Assert.Contains("Shivajinagar S.O", preview);
            Assert.Contains("aadhar.pdf", preview);

            page = web.Post(page, "btnSaveKhatedar", new() { ["txtOTP"] = Web.LastOtp(mobile) });
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("रामचंद्र खातेदार सविस्तर माहिती Received", Value("select applicant_fname || ' ' || mut_name || ' ' || status_msg from mhror_pde.pde_application where application_id = @id and mut_type = 701", id));
            Assert.Equal("101|अनिवासी|411005|घर क्र. 5|मुख्य रस्ता|" + mobile, Value("select concat_ws('|', khata_no, isresident, pincode, addresseline1, addresseline2, khatedar_mob) from mhror_pde.pde_khatedarinfo where application_id = @id", id));
            Assert.Equal(0L, Convert.ToInt64(Value("select (select count(*) from mhror_pde.pde_application_draft where application_id = @id) + (select count(*) from mhror_pde.pde_khatedarinfo_draft where application_id = @id)", id)));
            // Here the SMS has a space between "अर्ज क्र." and the id.
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("अर्ज क्र. " + id));

            web = new Web();
            var hub = web.Post(web.SignIn(user), "btnShowSubmitted");
            hub = web.Click(hub, "lnkPrint");
            // The print URL is taken from the window.open the hub emits, so the test does not
            // assume how the id is written in it.
            var url = Regex.Match(hub.Html, @"window\.open\('(frm_khatedardetailsAppln\.aspx\?id=[^']*)'\)").Groups[1].Value;
            var print = web.Get(url).Find("rptKhatedarDetailsAppln").TextContent;
            Assert.Contains("रामचंद्र गणपत पाटील", print);
            Assert.Contains("मुख्य रस्ता", print);
            Assert.Contains("शिवाजीनगर", print);
        }

        [Fact]
        public void DraftReopenedFromHubShowsDetailsAndDocumentsToViewAndDelete()
        {
            var user = Web.NewUser("kd");
            var mobile = Web.NewMobile();
            var (web, page, id) = Draft(mobile, user);
            Upload(web, page);

            web = new Web();
            var drafts = web.Post(web.SignIn(user), "btnShowDrafts");
            Assert.Contains("window.open('frm_KhatedarDetails.aspx')", web.Click(drafts, "lnkEdit").Html);
            page = web.Get("frm_KhatedarDetails.aspx");
            Assert.Contains("btnNextClick1();", page.Html);
            Assert.Equal("नाव : - रामचंद्र गणपत पाटील", page.Find("lblKhatedarName").TextContent);
            Assert.Equal("अनिवासी Shivajinagar S.O घर क्र. 5", page.Value("ddlRahiwashi") + " " + page.Value("ddlTalWaras") + " " + page.Value("txtAddressline1"));
            // A reopened draft hides the upload panel and lists its files in gdvEditFiles instead.
            Assert.False(page.Has("PanelUploadDocs"));
            Assert.Contains("रहिवासी पुरावा", page.Find("gdvEditFiles").TextContent);
            // DdlFileSelect offers only categories with no file yet. Both are filled, so only the
            // placeholder is left.
            Assert.Equal(new[] { "---निवडा---" }, page.Options("DdlFileSelect"));

            // Only rows with a link are counted, so the header row never shifts the index
            // ClickText uses.
            var row = page.Find("gdvEditFiles").QuerySelectorAll("tr").Where(r => r.QuerySelector("a") != null).ToList().FindIndex(r => r.TextContent.Contains("ओळखपत्र"));
            var view = web.ClickText(page, "gdvEditFiles", "पहा", row);
            Assert.StartsWith("%PDF", view.Html);

            // The form is fetched again because the view's response is the PDF, not the form.
            page = web.ClickText(web.Get("frm_KhatedarDetails.aspx"), "gdvEditFiles", "काढा", row);
            // One of the two files is left, and its category returns to DdlFileSelect.
            Assert.Single(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
            Assert.DoesNotContain("ओळखपत्र", page.Find("gdvEditFiles").TextContent);
            Assert.Contains("ओळखपत्र", page.Find("DdlFileSelect").TextContent);

            // Saved again with another address line: the reopened draft takes the edit.
            page = web.Post(page, "btnNext1", new() { ["txtAddressline1"] = "घर क्र. 7" });
            Assert.Equal("रामचंद्र|घर क्र. 7", Value("select concat_ws('|', khatedar_fname, addresseline1) from mhror_pde.pde_khatedarinfo_draft where application_id = @id", id));

            page = web.Post(web.Click(page, "lnkGetOTP"), "btnpreview");
            page = web.Post(page, "btnSaveKhatedar", new() { ["txtOTP"] = Web.LastOtp(mobile) });
            // isresident stays अनिवासी from the reopened draft, although this save posted only the
            // address line.
            Assert.Equal("रामचंद्र गणपत पाटील|अनिवासी|घर क्र. 7", Value("select concat_ws('|', khatedar_fullname, isresident, addresseline1) from mhror_pde.pde_khatedarinfo where application_id = @id", id));
        }

        [Fact]
        public void WrongOtpIsRefused()
        {
            var mobile = Web.NewMobile();
            // A khatedar with a non-empty fourth part; the full name joins all four parts with
            // spaces.
            var (web, page, id) = Draft(mobile, search: "कुलकर्णी", khatedar: "गणेश#दत्तात्रय#कुलकर्णी#बाळू");
            Assert.Equal("गणेश दत्तात्रय कुलकर्णी बाळू", Value("select khatedar_fullname from mhror_pde.pde_khatedarinfo_draft where application_id = @id", id));
            page = web.Click(page, "lnkGetOTP");
            page = web.Post(page, "btnpreview");
            page = web.Post(page, "btnSaveKhatedar", new() { ["txtOTP"] = "0000" });
            Assert.Contains("OTP चेक करा", page.Html);
            Assert.Null(Value("select 1 from mhror_pde.pde_application where application_id = @id", id));
            // A wrong OTP writes no application and keeps the khatedarinfo draft.
            Assert.NotNull(Value("select 1 from mhror_pde.pde_khatedarinfo_draft where application_id = @id", id));
        }

        [Fact]
        public void SavingWithoutChosenKhatedarIsRefused()
        {
            var mobile = Web.NewMobile();
            var (web, page) = Open();
            page = web.Post(page, "btnNext1", new() { ["txtApplicantMob"] = mobile });
            Assert.Contains("माहिती साठवली नाही", page.Html);
            // No setApplnID call means no draft id was issued.
            Assert.DoesNotContain("setApplnID(", page.Html);
            Assert.Equal(0L, Convert.ToInt64(Web.Scalar("select count(*) from mhror_pde.pde_application_draft where applicant_mob = @m", ("m", mobile))));
        }

        [Fact]
        public void UnknownKhataAndPincodeAreReported()
        {
            var (web, page) = Open();
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "999" });
            Assert.Contains("खातेदार  उपलब्ध नाही", page.Html);
            // An unknown khata leaves ddlKhatedar with no options at all, not even the
            // placeholder.
            Assert.Empty(page.Options("ddlKhatedar"));
            page = web.Change(page, "txtPincode", "999999");
            Assert.Contains("पिनकोड उपलब्ध नाही", page.Html);
            Assert.Empty(page.Options("ddlTalWaras"));
        }

        [Fact]
        public void UploadOtherThanPdfIsRefused()
        {
            var (web, page, id) = Draft(Web.NewMobile());
            page = web.Post(page, "btnUpload", null, files: new() { ["FileUpload1"] = ("aadhar.txt", Encoding.ASCII.GetBytes("text")) });
            Assert.Contains("फक्त .PDF फाईल निवडा", page.Html);
            Assert.Empty(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
        }
    }
}
