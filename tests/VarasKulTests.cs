/*
 * Drives the heirs-of-tenant form end to end through a Web session and checks each stage in
 * several places: the returned pages, the draft and final database tables, the upload folder and
 * the SMS log. Each static helper posts one tab and returns the next page, so the helpers run in a
 * fixed order: Applicant saves the draft and yields its id, Tenant adds the tenant row and death
 * date, and Heir saves one heir. Draft chains all three and then posts btnNext2. Every test
 * creates its own user and mobile number, and its queries select rows by the id its draft
 * received.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CalroMex.Tests
{
    // वारस कुळ (heirs of a tenant, mutation 71): frm_VarasKul.
    public class VarasKulTests
    {
        // Signs in, chooses the village and presses the hub's वारस कुळ button.
        static Page Open(Web web, string user)
        {
            return web.Post(web.Village(user), "btnVarasKul_71");
        }

        // Applicant tab, saved as a draft by btnNext1; returns the page and the id it shows.
        static (Page page, long id) Applicant(Web web, Page page, string mobile)
        {
            page = web.Post(page, "btnNext1", new()
            {
                ["txtApplicantFName"] = "सुनील", ["txtApplicantMName"] = "दगडू", ["txtApplicantLName"] = "मोरे",
                ["txtApplicantFNameEn"] = "Sunil", ["txtApplicantMNameEn"] = "Dagadu", ["txtApplicantLNameEn"] = "More",
                ["txtApplicantMob"] = mobile, ["txtApplicantEmail"] = "sunil@example.com"
            });
            // The id is read from the page that btnNext1 returns, which comes after the draft row
            // is written. Every later query binds this id as @id.
            return (page, page.ApplnId);
        }

        // Tenant search by name, tenant type, the first survey number shown into the selected grid, death date.
        static Page Tenant(Web web, Page page, string search = "मोरे", string type = "1", string deathDate = "10/01/2024")
        {
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = search });
            page = web.Change(page, "ddlKulPrakar", type);
            // The checkbox's post name is read from the page rather than written out. Find takes
            // the first matching checkbox, so only the first listed tenant row is added. The death
            // date goes in the same post as that selection.
            return web.Post(page, "btnAddKhataNo", new() { [page.Find("chkBoxSelect").GetAttribute("name")] = "on", ["txtDeathDate"] = deathDate });
        }

        // One heir: opens the heir fields if needed, pincode fills state, district and post offices, then btnSave.
        static Page Heir(Web web, Page page, string fname, string years = "30")
        {
            // If ddlReligion has no options, the heir fields are not open yet, so btnWarasNames is
            // posted first. Otherwise the extra post is skipped.
            if (page.Options("ddlReligion").Length == 0) page = web.Post(page, "btnWarasNames");
            // This change runs before btnSave so that the post-office list holds the ddlTalWaras
            // value posted below. TenantSurveysAndDeathDateGoToTheDraft reads that value back as
            // tal_name.
            page = web.Change(page, "txtPincode", "411005");
            return web.Post(page, "btnSave", new()
            {
                ["txtWFname"] = fname, ["txtWMname"] = "दगडू", ["txtWLname"] = "मोरे",
                ["txtWFnameEn"] = fname + "En", ["txtWMnameEn"] = "Dagadu", ["txtWLnameEn"] = "More",
                ["txtDOB"] = "05/03/1990", ["ddlReligion"] = "1", ["txtYears"] = years, ["txtMobileno"] = "9000000002",
                ["ddlTalWaras"] = "Shivajinagar S.O", ["txtTalWaras"] = "हवेली", ["txtVillgWaras"] = "शिवाजीनगर",
                ["txtAddresslin1"] = "घर 5", ["ddlWarasRelationM"] = "1"
            });
        }

        // Applicant, tenant and one heir, saved by btnNext2 into the draft tables.
        static (Page page, long id) Draft(Web web, Page page, string mobile)
        {
            // id is declared ahead so the tuple can be split into the existing page variable and a
            // new id.
            long id;
            (page, id) = Applicant(web, page, mobile);
            page = Tenant(web, page);
            page = Heir(web, page, "रवी");
            // The returned id comes from Applicant, not from the page that btnNext2 returns.
            return (web.Post(page, "btnNext2"), id);
        }

        /// <summary>
        /// Returns every file under the uploads folder, at any depth, whose name starts with the id
        /// followed by '#'. For id 51 it matches "51#..." but not "510#...". When the folder is
        /// absent it returns an empty array, so tests that expect no files still pass before any
        /// upload.
        /// </summary>
        static string[] Uploaded(long id)
        {
            var root = Path.Combine(Web.Drive, "PDE UPLOADS");
            return Directory.Exists(root) ? Directory.GetFiles(root, id + "#*", SearchOption.AllDirectories) : new string[0];
        }

        [Fact]
        public void ApplicantTabSavesDraftWithId()
        {
            var web = new Web();
            var page = Open(web, Web.NewUser("kul"));
            Assert.Contains("frm_VarasKul.aspx", page.Url.AbsolutePath);
            Assert.Equal("शिवाजीनगर", page.Find("lblVillage").TextContent);
            var mobile = Web.NewMobile();
            var (after, id) = Applicant(web, page, mobile);
            Assert.Contains("Application Saved As Draft", after.Html);
            // The mobile number typed on the applicant tab must be the one stored on the
            // mutation-71 draft row.
            Assert.Equal(mobile, Web.Scalar("select applicant_mob from mhror_pde.pde_application_draft where application_id=@id and mut_type=71", ("id", id)));
        }

        [Fact]
        public void TenantSurveysAndDeathDateGoToTheDraft()
        {
            var web = new Web();
            var page = Open(web, Web.NewUser("kul"));
            long id;
            (page, id) = Applicant(web, page, Web.NewMobile());
            // A search term made of digits also finds a tenant. That tenant is added first so the
            // delete step below has a second row to remove.
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "12" });
            Assert.Contains("शंकर विठोबा कांबळे", page.Find("gdvAvailableSurvey").TextContent);
            page = web.Post(page, "btnAddKhataNo", new() { [page.Find("chkBoxSelect").GetAttribute("name")] = "on" });
            page = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "मोरे" });
            // The tenant-type list offers four values. Choosing "2" after the name search leaves
            // no selectable checkbox.
            Assert.Equal(new[] { "0", "1", "2", "3" }, page.Options("ddlKulPrakar"));
            Assert.False(web.Change(page, "ddlKulPrakar", "2").Has("chkBoxSelect"));
            page = Tenant(web, page);
            var selected = page.Find("gdvSelectedSurvey").TextContent;
            Assert.Contains("शंकर विठोबा कांबळे", selected);
            Assert.Contains("दगडू भिकाजी मोरे", selected);
            // ctl02 is the grid's first data row after the header, here the tenant added first.
            // After deleting it, only the मोरे row should remain.
            page = web.Click(page, "gdvSelectedSurvey_ctl02_lnkbtnDeleteSurvey");
            Assert.DoesNotContain("शंकर", page.Find("gdvSelectedSurvey").TextContent);
            page = Heir(web, page, "रवी");
            Assert.Contains("रवी", page.Find("gdvWarasNames").TextContent);
            web.Post(page, "btnNext2");
            // This expects exactly one draft row. The death date posted as 10/01/2024 is stored as
            // 2024-01-10, which shows the form reads it day first.
            Assert.Equal("102|15|दगडू भिकाजी मोरे|2024-01-10", Web.Scalar("select string_agg(khata_no||'|'||survey||'|'||mayat_fullname||'|'||mayat_date, ',') from mhror_pde.pde_waras_kul_draft where waras_kul_id=@id", ("id", id)));
            Assert.Equal("रवी|30|Shivajinagar S.O", Web.Scalar("select waras_kul_fname||'|'||waras_kul_ageyears||'|'||tal_name from mhror_pde.pde_waras_kul_details_draft where waras_kul_id=@id", ("id", id)));
        }

        [Fact]
        public void HeirsAreAddedEditedAndDeleted()
        {
            var web = new Web();
            var page = Open(web, Web.NewUser("kul"));
            long id;
            (page, id) = Applicant(web, page, Web.NewMobile());
            page = Tenant(web, page);
            page = Heir(web, page, "रवी");
            // btnAdd starts a second heir. Heir then fills it with age 25.
            page = web.Post(page, "btnAdd");
            page = Heir(web, page, "सीमा", "25");
            Assert.Contains("सीमा", page.Find("gdvWarasNames").TextContent);
            // In the heir grid, ctl02 is the first heir and ctl03 is the second.
            page = web.Click(page, "gdvWarasNames_ctl02_lnkbtnSelect");
            Assert.Equal("रवी", page.Value("txtWFname"));
            // While a heir is selected, the save button's label changes to this value instead of
            // the one it shows for a new heir.
            Assert.Equal("दुरुस्ती", page.Value("btnSave"));
            // Only the first name is given. The selected heir is saved back under the new name
            // rather than added as a third row.
            page = web.Post(page, "btnSave", new() { ["txtWFname"] = "रवींद्र" });
            page = web.Click(page, "gdvWarasNames_ctl03_lnkbtnDelete");
            var grid = page.Find("gdvWarasNames").TextContent;
            Assert.Contains("रवींद्र", grid);
            Assert.DoesNotContain("सीमा", grid);
            web.Post(page, "btnNext2");
            // A single aggregated name proves two things: the edit replaced रवी, and the delete
            // removed सीमा from the draft as well as from the grid.
            Assert.Equal("रवींद्र", Web.Scalar("select string_agg(waras_kul_fname, ',') from mhror_pde.pde_waras_kul_details_draft where waras_kul_id=@id", ("id", id)));
        }

        [Fact]
        public void FiledWithTheRightOtpIntoFinalTablesAndSubmittedList()
        {
            var web = new Web();
            var user = Web.NewUser("kul");
            var mobile = Web.NewMobile();
            var (page, id) = Draft(web, Open(web, user), mobile);
            // Posting with no button sends only the file field, as the async upload control does.
            // Exactly one matching file must then appear for this id.
            page = web.Post(page, null, files: new() { ["AsyncFileUpload3"] = ("mrutyu.pdf", Web.Pdf("death")) });
            Assert.Single(Uploaded(id));
            page = web.Click(page, "lnkGetOTP");
            Assert.Contains("OTP sent", page.Html);
            // The OTP is requested before btnpreview, and the preview page links to the
            // application page for this id.
            page = web.Post(page, "btnpreview");
            Assert.Contains("frm_VarasKulAppln.aspx?id=" + id, page.Html);
            // The OTP is read from the log kept for this test's mobile number.
            page = web.Post(page, "btnSaveWarasKul", new() { ["txtOTP"] = Web.LastOtp(mobile) });
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("Received|71", Web.Scalar("select status_msg||'|'||mut_type from mhror_pde.pde_application where application_id=@id", ("id", id)));
            // The final tenant row keeps the khata and survey but stores the first name alone,
            // where the draft kept the full name.
            Assert.Equal("102|15|दगडू", Web.Scalar("select khata_no||'|'||survey||'|'||mayat_fname from mhror_pde.pde_waras_kul where waras_kul_id=@id", ("id", id)));
            // The relation value "1" posted by Heir is stored as its text in the final heirs
            // table.
            Assert.Equal("रवी|मुलगा", Web.Scalar("select waras_kul_fname||'|'||relationwith_mayat1 from mhror_pde.pde_waras_kul_details where waras_kul_id=@id", ("id", id)));
            // A successful submit leaves no draft rows behind.
            Assert.Equal(0L, Web.Scalar("select count(*) from mhror_pde.pde_waras_kul_draft where waras_kul_id=@id", ("id", id)));
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("आपला अर्ज क्र. " + id));
            var hub = web.SignIn(user);
            // Signing in again shows the submitted id in one of the hub's application-id labels.
            Assert.Contains(id.ToString(), hub.Doc.QuerySelectorAll("[id$=lbl_applicationid]").Select(e => e.TextContent));
        }

        [Fact]
        public void WrongOtpIsRefused()
        {
            var web = new Web();
            var mobile = Web.NewMobile();
            var (page, id) = Draft(web, Open(web, Web.NewUser("kul")), mobile);
            page = web.Click(page, "lnkGetOTP");
            page = web.Post(page, "btnpreview");
            var otp = Web.LastOtp(mobile);
            // Picks a code that is sure to differ from the real OTP. If the sent code is 1234, the
            // test posts 4321; otherwise it posts 1234.
            page = web.Post(page, "btnSaveWarasKul", new() { ["txtOTP"] = otp == "1234" ? "4321" : "1234" });
            Assert.Contains("Please Confirm OTP", page.Html);
            // A refused OTP writes no final application, and the draft row stays in place.
            Assert.Equal(0L, Web.Scalar("select count(*) from mhror_pde.pde_application where application_id=@id", ("id", id)));
            Assert.Equal(1L, Web.Scalar("select count(*) from mhror_pde.pde_waras_kul_draft where waras_kul_id=@id", ("id", id)));
        }

        [Fact]
        public void EmptyDeathDateOrUnknownTenantIsRefused()
        {
            var web = new Web();
            var page = Open(web, Web.NewUser("kul"));
            long id;
            (page, id) = Applicant(web, page, Web.NewMobile());
            // The refusal page is kept in a separate variable. The test then carries on from the
            // page before that search.
            var none = web.Post(page, "btnSearchKhatedar", new() { ["txtKhatedarName"] = "नसलेले नाव" });
            Assert.Contains("कुळ उपलब्ध नाही", none.Html);
            // The tenant is added with an empty death date. The heir step still succeeds, and
            // btnNext2 is where the refusal appears.
            page = Tenant(web, page, deathDate: "");
            page = Heir(web, page, "रवी");
            page = web.Post(page, "btnNext2");
            Assert.Contains("माहिती साठवली नाही", page.Html);
            // Nothing reaches the tenant draft table when the save is refused.
            Assert.Equal(0L, Web.Scalar("select count(*) from mhror_pde.pde_waras_kul_draft where waras_kul_id=@id", ("id", id)));
        }

        [Fact]
        public void UploadThatIsNotASmallPdfIsRefused()
        {
            var web = new Web();
            var (page, id) = Draft(web, Open(web, Web.NewUser("kul")), Web.NewMobile());
            // The array is 1,000,001 bytes: the PDF bytes first, zero bytes after. Only its size
            // sets it apart from a normal upload.
            var big = new byte[1000001];
            Web.Pdf("big").CopyTo(big, 0);
            // A PDF under a .txt name is posted alongside it. The empty upload check shows that
            // neither file is kept.
            page = web.Post(page, null, files: new() { ["AsyncFileUpload3"] = ("big.pdf", big), ["AsyncFileUpload1"] = ("note.txt", Web.Pdf("text")) });
            Assert.Contains("फाईल साईझ", page.Html);
            Assert.Empty(Uploaded(id));
        }

        [Fact]
        public void DraftReopenedFromTheDraftListKeepsBothHeirsTheKhataAndANewDocumentThroughSubmit()
        {
            var web = new Web();
            var user = Web.NewUser("kul");
            var mobile = Web.NewMobile();
            var (page, id) = Applicant(web, Open(web, user), mobile);
            page = Heir(web, Tenant(web, page), "रवी");
            page = Heir(web, web.Post(page, "btnAdd"), "सीमा", "25");
            page = web.Post(page, "btnNext2");
            // The upload's response is not needed. The file is checked after the draft is
            // reopened.
            web.Post(page, null, files: new() { ["AsyncFileUpload1"] = ("pratidnya.pdf", Web.Pdf("affidavit")) });

            // The hub's draft list reopens the form through a window.open script. Fetching the
            // form in the same session then loads draft id into the page.
            var drafts = web.Post(web.SignIn(user), "btnShowDrafts");
            Assert.Contains("window.open('frm_VarasKul.aspx')", web.Click(drafts, "lnkEdit").Html);
            page = web.Get("frm_VarasKul.aspx");
            Assert.Contains("setApplnID(" + id + ")", page.Html);
            Assert.Equal("सुनील", page.Value("txtApplicantFName"));
            Assert.Equal("10/01/2024", page.Value("txtDeathDate"));
            Assert.Contains("सीमा", page.Find("gdvWarasNames").TextContent);
            Assert.Contains("pratidnya", page.Find("gdvFiles").TextContent);
            // Posting the files grid's Select$0 command returns the stored PDF itself rather than
            // a page.
            Assert.StartsWith("%PDF", web.Post(page, null, eventTarget: "gdvFiles", eventArgument: "Select$0").Html);

            // A fresh form is fetched and document type "1" is chosen. The file goes to the upload
            // handler first, and btnUploadEdit then attaches it to the draft.
            page = web.Change(web.Get("frm_VarasKul.aspx"), "ddlDocSelect", "1");
            web.PostFile("uploadeditfiles.ashx", "file0", "dakhla.pdf", Web.Pdf("death"));
            page = web.Post(page, "btnUploadEdit");
            Assert.Contains("मृत्यू दाखला", page.Find("gdvFiles").TextContent);
            page = web.Post(page, "btnNext2");
            // Ordering by first name makes the aggregate predictable. Both heirs survive the
            // reopen and a second btnNext2, and the DOB posted as 05/03/1990 is stored as
            // 1990-03-05.
            Assert.Equal("रवी 1990-03-05,सीमा 1990-03-05", Web.Scalar("select string_agg(waras_kul_fname || ' ' || waras_kul_dob, ',' order by waras_kul_fname) from mhror_pde.pde_waras_kul_details_draft where waras_kul_id=@id", ("id", id)));

            // The OTP link and the preview are chained in the same order as the first submit test.
            page = web.Post(web.Click(page, "lnkGetOTP"), "btnpreview");
            page = web.Post(page, "btnSaveWarasKul", new() { ["txtOTP"] = Web.LastOtp(mobile) });
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("102|दगडू भिकाजी मोरे", Web.Scalar("select khata_no||'|'||mayat_fullname from mhror_pde.pde_waras_kul where waras_kul_id=@id", ("id", id)));
            Assert.Equal(2L, Web.Scalar("select count(*) from mhror_pde.pde_waras_kul_details where waras_kul_id=@id", ("id", id)));
            // Two files are expected: the affidavit uploaded before reopening and the death
            // certificate added after.
            Assert.Equal(2, Uploaded(id).Length);
        }
    }
}
