/*
 * Runs the heirs form and its print page end to end through a Web client, and checks the results
 * in database rows and stored PDF files. The helpers build on each other. Open signs in and opens
 * the form, Tab1 saves the applicant draft and yields its id, Deceased picks the khatedar and
 * death date, and Heir adds one heir. Draft chains these and posts btnNext2, and Reopen loads a
 * saved draft again through the hub's drafts list. Each post takes the page returned by the
 * previous one, so the order of calls carries the form's state. Every test uses a fresh user and
 * mobile number, so queries keyed on its id or mobile see only its own rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CalroMex.Tests
{
    // वारस (heirs, mutation 5): frm_varas and its print frm_VarasAppln.
    public class VarasTests
    {
        static object Db(string sql, long id) => Web.Scalar(sql, ("id", id));

        /// <summary>
        /// The pattern id + "#*.pdf" keeps other applications out: for id 12 it matches "12#..."
        /// but not "123#...", because '#' must follow the id directly. All subfolders are searched,
        /// only names are kept, and they are sorted so tests can compare whole arrays.
        /// </summary>
        static string[] Files(long id) => Directory.GetFiles(Web.Drive, id + "#*.pdf", SearchOption.AllDirectories).Select(Path.GetFileName).OrderBy(x => x).ToArray();

        // Signs in as a user of the test's own (its dashboard lists only its applications), chooses the village and presses
        // the hub's वारस button; also returns the hub's address (with its sign-in token).
        static (Web web, Page page, string hub) Open()
        {
            // A new user per test keeps the hub's lists free of other tests' applications.
            var user = Web.NewUser("varas");
            var web = new Web();
            var hub = web.Village(user);
            // The hub's path and query are returned so a later, separate Web can load the hub
            // again (DraftReopenedFromHubLoadsBackIntoTheForm does this).
            return (web, web.Post(hub, "btnVras_5"), hub.Url.PathAndQuery);
        }

        // Tab 1: the applicant's details, saved as a draft by btnNext1; returns the page and the id it shows.
        static (Page page, long id) Tab1(Web web, Page page, string mobile)
        {
            // Applicant names in Marathi and English plus contact details; posting them through
            // btnNext1 creates or updates the draft.
            page = web.Post(page, "btnNext1", new()
            {
                ["txtApplicantFName"] = "सुनील", ["txtApplicantMName"] = "रामचंद्र", ["txtApplicantLName"] = "पाटील",
                ["txtApplicantFNameEn"] = "Sunil", ["txtApplicantMNameEn"] = "Ramchandra", ["txtApplicantLNameEn"] = "Patil",
                ["txtApplicantMob"] = mobile, ["txtApplicantEmail"] = "sunil@example.com"
            });
            // The id is read from the page; posting Tab1 again from this page keeps the same id.
            return (page, page.ApplnId);
        }

        // Tab 2: khatedar search, the deceased khatedar रामचंद्र, his khata into the selected grid, death date.
        static Page Deceased(Web web, Page page, string search = "101", string deathDate = "15/01/2024")
        {
            // Options in ddlKhatedar come back as "first#middle#last#" strings, so the deceased is
            // picked by its "रामचंद्र#" prefix.
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = search });
            page = web.Change(page, "ddlKhatedar", page.Options("ddlKhatedar").First(v => v.StartsWith("रामचंद्र#")));
            // The grid's checkbox name is read from the rendered page rather than written out;
            // "on" ticks it, and the death date goes with the same click.
            return web.Post(page, "btnAddKhataNo", new() { [page.Find("chkBoxSelect").GetAttribute("name")] = "on", ["txtDeathDate"] = deathDate });
        }

        // One heir: opens the heir fields (btnWarasNames, or btnAdd for the next heir), pincode fills state, district and
        // post offices, then btnSave puts the heir into gdvWarasNames.
        static Page Heir(Web web, Page page, string fname, string years = "30", Dictionary<string, string> more = null)
        {
            // The first heir has no btnAdd yet, so btnWarasNames opens the fields. After a save
            // the fields are disabled and btnAdd reopens them. If btnAdd exists and the fields are
            // enabled, nothing is pressed.
            if (!page.Has("btnAdd")) page = web.Post(page, "btnWarasNames");
            else if (page.Find("txtWFname").HasAttribute("disabled")) page = web.Post(page, "btnAdd");
            // The pincode is changed before saving so the state, district and post-office lists
            // exist and "Shivajinagar S.O" is a valid choice.
            page = web.Change(page, "txtPincode", "411005");
            // Default heir values, with no birth date. Callers add txtDOB or override any key
            // through more.
            var values = new Dictionary<string, string>
            {
                ["txtWFname"] = fname, ["txtWMname"] = "रामचंद्र", ["txtWLname"] = "पाटील",
                ["txtWFnameEn"] = fname + "En", ["txtWMnameEn"] = "Ramchandra", ["txtWLnameEn"] = "Patil",
                ["ddlReligion"] = "1", ["txtYears"] = years, ["txtMobileno"] = "9000000001",
                ["ddlTalWaras"] = "Shivajinagar S.O", ["txtTalWaras"] = "हवेली", ["txtVillgWaras"] = "शिवाजीनगर",
                ["txtAddresslin1"] = "घर 1", ["ddlWarasRelationM"] = "1"
            };
            // Keys in more replace the defaults; for example ddlWarasRelationM "2" replaces "1".
            if (more != null) foreach (var kv in more) values[kv.Key] = kv.Value;
            return web.Post(page, "btnSave", values);
        }

        // A draft saved through btnNext2: applicant, deceased रामचंद्र (khata 101) and one heir गणेश.
        static (Web web, Page page, long id, string mobile, string hub) Draft()
        {
            var (web, page, hub) = Open();
            var mobile = Web.NewMobile();
            (page, var id) = Tab1(web, page, mobile);
            // Deceased runs first, then the heir गणेश is added with a birth date that
            // DraftReopenedFromHubLoadsBackIntoTheForm later checks.
            page = Heir(web, Deceased(web, page), "गणेश", more: new() { ["txtDOB"] = "01/02/1994" });
            page = web.Post(page, "btnNext2");
            // Exactly one saved heir row gives every test built on Draft a known starting state.
            Assert.Equal(1L, Db("select count(*) from mhror_pde.pde_waras_details_draft where waras_id=@id", id));
            return (web, page, id, mobile, hub);
        }

        // Reopens the draft from the hub's D list (EditEntry) as a user does; the hub opens frm_varas in a new window.
        static Page Reopen(Web web, string hub, long id)
        {
            // A fresh hub page is fetched so its drafts list reflects what was just saved.
            var drafts = web.Post(web.Get(hub), "btnShowDrafts");
            // ASP.NET prefixes grid control ids, so labels are found by id suffix and the row by
            // the label's text equal to the id.
            var row = drafts.Doc.QuerySelectorAll("[id$=lbl_applicationid]").First(e => e.TextContent == id.ToString()).Closest("tr");
            // The edit link answers with a script that opens a window rather than the form itself,
            // so the form is then fetched in the same Web client.
            Assert.Contains("window.open('frm_varas.aspx')", web.Click(drafts, row.QuerySelector("[id$=lnkEdit]").Id).Html);
            return web.Get("frm_varas.aspx");
        }

        [Fact]
        public void Tab1SavesDraftAndShowsItsId()
        {
            var (web, page, _) = Open();
            Assert.Equal("शिवाजीनगर", page.Find("lblVillage").TextContent);
            var mobile = Web.NewMobile();
            var (after, id) = Tab1(web, page, mobile);
            Assert.Contains("Application Saved As Draft", after.Html);
            // mut_type 5 ties the draft to this form's mutation type.
            Assert.Equal(mobile, Db("select applicant_mob from mhror_pde.pde_application_draft where application_id=@id and mut_type=5", id));
        }

        [Fact]
        public void Tab1SavedAgainKeepsItsIdAndItsOneDraft()
        {
            var (web, page, _) = Open();
            var mobile = Web.NewMobile();
            var (after, id) = Tab1(web, page, mobile);
            var (again, sameId) = Tab1(web, after, mobile);
            Assert.Equal(id, sameId);
            // Counting by the fresh mobile shows the second save updated the draft instead of
            // adding one.
            Assert.Equal(1L, Web.Scalar("select count(*) from mhror_pde.pde_application_draft where applicant_mob=@m", ("m", mobile)));
        }

        [Fact]
        public void KhatedarFoundByNameIsSavedAsTheDeceased()
        {
            var (web, page, _) = Open();
            (page, var id) = Tab1(web, page, Web.NewMobile());
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "पाटील" });
            // Searching by surname lists both khatedars after the placeholder entry, and only the
            // first is chosen below.
            Assert.Equal(new[] { "---निवडा---", "रामचंद्र#गणपत#पाटील#", "सीता#रामचंद्र#पाटील#" }, page.Options("ddlKhatedar"));
            page = Deceased(web, page, "पाटील", "20/01/2024");
            // Skips the header row and each row's first (checkbox) cell, leaving khata number and
            // name.
            var selected = page.Find("gdvSelectedKhataNo").QuerySelectorAll("tr").Skip(1).Select(r => r.Children.Skip(1).Select(c => c.TextContent).ToArray()).ToArray();
            Assert.Equal(new[] { new[] { "101", "रामचंद्र गणपत पाटील" } }, selected);
            // An heir is needed before btnNext2 saves the deceased rows.
            web.Post(Heir(web, page, "गणेश"), "btnNext2");
            // One row per survey of the deceased's khata, with the death date.
            Assert.Equal("12/1 20/01/2024,12/2 20/01/2024", Db("select string_agg(pin||'/'||pin1||' '||to_char(mayat_date,'dd/MM/yyyy'), ',' order by pin1) from mhror_pde.pde_waras_draft where waras_id=@id and khata_no='101' and mayat_fname='रामचंद्र'", id));
        }

        [Fact]
        public void HeirsAreAddedEditedAndDeleted()
        {
            var (web, page, _) = Open();
            (page, var id) = Tab1(web, page, Web.NewMobile());
            page = Deceased(web, page);
            // A 10-year-old heir with relation "2" and guardian (Apak) names; the database later
            // shows this as मुलगी, वर्ग- 1.
            page = Heir(web, page, "गौरी", "10", new() { ["ddlWarasRelationM"] = "2", ["txtApakFname"] = "सुनील", ["txtApakMname"] = "रामचंद्र", ["txtApakLname"] = "पाटील" });
            // A class-2 relation: "इतर" (38) opens the class list, the class opens its relations.
            page = web.Post(page, "btnAdd");
            // The next heir may be a minor: the Aadhaar and guardian boxes open again, so a browser posts what is typed there.
            Assert.False(page.Find("txtApakFname").HasAttribute("disabled") || page.Find("txtAdharNo").HasAttribute("disabled"));
            // Choosing 38 then class 2 fills ddlSubWarasRelation with 39 and 40 after "0".
            page = web.Change(page, "ddlWarasRelationM", "38");
            page = web.Change(page, "ddlWarasRelation", "2");
            Assert.Equal(new[] { "0", "39", "40" }, page.Options("ddlSubWarasRelation"));
            page = Heir(web, page, "महेश", "40", new() { ["ddlWarasRelationM"] = "38", ["ddlWarasRelation"] = "2", ["ddlSubWarasRelation"] = "39", ["txtDOB"] = "25/03/1985" });
            page = Heir(web, page, "दिनेश");
            // Three heirs, minus the header row.
            Assert.Equal(3, page.Find("gdvWarasNames").QuerySelectorAll("tr").Length - 1);

            // Select महेश: his details come back into the fields; correct the age and save the row (दुरुस्ती).
            page = web.Click(page, "gdvWarasNames_ctl03_lnkbtnSelect");
            // GridView rows are numbered from ctl02, so ctl03 is the second heir, महेश.
            Assert.Equal("महेश", page.Find("txtWFname").GetAttribute("value"));
            Assert.Equal("25/03/1985", page.Find("txtDOB").GetAttribute("value"));
            Assert.Equal("दुरुस्ती", page.Find("btnSave").GetAttribute("value"));
            // The relation lists are chained again so sub-relation 39 is a valid choice when the
            // row is saved.
            page = web.Change(web.Change(page, "ddlWarasRelationM", "38"), "ddlWarasRelation", "2");
            page = web.Post(page, "btnSave", new() { ["txtYears"] = "41", ["ddlSubWarasRelation"] = "39" });
            // Select दिनेश and delete him.
            page = web.Click(page, "gdvWarasNames_ctl04_lnkbtnSelect");
            // ctl04 is दिनेश, the third heir, selected just before.
            page = web.Click(page, "gdvWarasNames_ctl04_lnkbtnDelete");
            Assert.Equal(2, page.Find("gdvWarasNames").QuerySelectorAll("tr").Length - 1);

            web.Post(page, "btnNext2");
            // The minor keeps her guardian's name, and state and district come from pincode
            // 411005.
            Assert.Equal("सुनील|10|मुलगी|वर्ग- 1|Maharashtra|Pune|Shivajinagar S.O", Db("select apak_fname||'|'||waras_ageyears||'|'||relationwith_mayat1||'|'||relationwith_mayat||'|'||state_name||'|'||dist_name||'|'||tal_name from mhror_pde.pde_waras_details_draft where waras_id=@id and waras_fname='गौरी'", id));
            // The corrected age 41 is stored, and waras_dob reads back in year-month-day form.
            Assert.Equal("41|1985-03-25|भाऊ|वर्ग- 2", Db("select waras_ageyears||'|'||waras_dob||'|'||relationwith_mayat1||'|'||relationwith_mayat from mhror_pde.pde_waras_details_draft where waras_id=@id and waras_fname='महेश'", id));
            // Two rows: दिनेश's deletion reached the database.
            Assert.Equal(2L, Db("select count(*) from mhror_pde.pde_waras_details_draft where waras_id=@id", id));
        }

        [Fact]
        public void HeirIsDeletedFromItsOwnRowWithoutBeingSelectedFirst()
        {
            var (web, page, _) = Open();
            (page, _) = Tab1(web, page, Web.NewMobile());
            // गौरी is the first row (ctl02) and दिनेश the second.
            page = Heir(web, Heir(web, Deceased(web, page), "गौरी"), "दिनेश");
            var names = web.Click(page, "gdvWarasNames_ctl02_lnkbtnDelete").Find("gdvWarasNames").TextContent;
            Assert.Contains("दिनेश", names);
            Assert.DoesNotContain("गौरी", names);
        }

        [Fact]
        public void ApplicantWhoIsAnHeirIsCopiedIntoTheHeirFields()
        {
            var (web, page, _) = Open();
            var mobile = Web.NewMobile();
            (page, var id) = Tab1(web, page, mobile);
            page = Deceased(web, page);
            // Posts warasApplicant as rdoYES without pressing a button, marking the applicant as
            // one of the heirs.
            page = web.Post(page, null, new() { ["warasApplicant"] = "rdoYES" }, "rdoYES");
            Assert.Equal("Sunil", page.Find("txtWFnameEn").GetAttribute("value"));
            // English name and mobile come from Tab1's values.
            Assert.Equal(mobile, page.Find("txtMobileno").GetAttribute("value"));
            Assert.Contains("setWnames()", page.Html);
            // setWnames() fills the locked Marathi name fields from the applicant's, as the browser does.
            page = Heir(web, page, "सुनील", more: new() { ["txtWFnameEn"] = "Sunil", ["txtMobileno"] = mobile });
            web.Post(page, "btnNext2");
            Assert.Equal("Sunil|" + mobile, Db("select waras_fname_en||'|'||mobileno from mhror_pde.pde_waras_details_draft where waras_id=@id and waras_fname='सुनील'", id));
        }

        [Fact]
        public void EmptyDeathDateOrAgeIsRefused()
        {
            var (web, page, _) = Open();
            (page, var id) = Tab1(web, page, Web.NewMobile());
            page = Deceased(web, page, deathDate: "");
            // With an empty age the heir is not saved, so no heirs grid is rendered.
            page = Heir(web, page, "गणेश", years: "");
            Assert.False(page.Has("gdvWarasNames"));
            // A valid heir is then added, yet btnNext2 is refused because the death date is still
            // empty.
            page = web.Post(Heir(web, page, "गणेश"), "btnNext2");
            Assert.Contains("ShowErrorMesage('माहिती साठवली नाही", page.Html);
            // No deceased rows are saved when the save is refused.
            Assert.Equal(0L, Db("select count(*) from mhror_pde.pde_waras_draft where waras_id=@id", id));
        }

        [Fact]
        public void DocumentsAreUploadedAsPdfsOnly()
        {
            var (web, page, id, _, _) = Draft();
            // One post carries a .txt name and a PDF of about a million bytes; the size message
            // appears and neither file is stored.
            page = web.Post(page, null, files: new() { ["AsyncFileUpload1"] = ("affidavit.txt", Web.Pdf("not a pdf name")), ["AsyncFileUpload4"] = ("id.pdf", Web.Pdf("id" + new string('x', 1000000))) });
            Assert.Contains("फाईल साईझ", page.Html);
            Assert.Empty(Files(id));
            web.Post(page, null, files: new() { ["AsyncFileUpload3"] = ("death.pdf", Web.Pdf("death")) });
            // A valid PDF is stored under a name starting with the id, in the form the assertion
            // shows.
            Assert.Equal(new[] { id + "#1#death#मृत्यू दाखला.pdf" }, Files(id));
        }

        [Fact]
        public void DraftReopenedFromHubLoadsBackIntoTheForm()
        {
            var (web, page, id, mobile, hub) = Draft();
            // A new Web client reaches the draft through the hub address alone.
            page = Reopen(new Web(), hub, id);
            Assert.Contains("setApplnID(" + id + ")", page.Html);
            Assert.Equal("सुनील", page.Find("txtApplicantFName").GetAttribute("value"));
            Assert.Equal("Sunil", page.Find("txtApplicantFNameEn").GetAttribute("value"));
            Assert.Equal(mobile, page.Find("txtApplicantMob").GetAttribute("value"));
            Assert.Equal("101", page.Find("txtNavaneshodha").GetAttribute("value"));
            Assert.Equal("15/01/2024", page.Find("txtDeathDate").GetAttribute("value"));
            Assert.Contains("रामचंद्र गणपत पाटील", page.Find("gdvSelectedKhataNo").TextContent);
            Assert.Contains("गणेश", page.Find("gdvWarasNames").TextContent);
            // Saved again, the draft keeps its deceased rows and its heir with his birth date.
            web.Post(page, "btnNext2");
            // Two deceased rows, one per survey of khata 101, survive the second save.
            Assert.Equal(2L, Db("select count(*) from mhror_pde.pde_waras_draft where waras_id=@id", id));
            Assert.Equal("गणेश|01/02/1994", Db("select waras_fname||'|'||to_char(waras_dob,'dd/MM/yyyy') from mhror_pde.pde_waras_details_draft where waras_id=@id", id));
        }

        [Fact]
        public void ReopenedDraftsDocumentsAreViewedAddedReplacedAndDeleted()
        {
            var (web, page, id, _, hub) = Draft();
            // The death certificate is uploaded before reopening, so the reopened grid has a file
            // to show.
            web.Post(page, null, files: new() { ["AsyncFileUpload3"] = ("death.pdf", Web.Pdf("death")) });
            web = new Web();
            page = Reopen(web, hub, id);
            Assert.Contains("death", page.Find("gdvFiles").TextContent);
            // The view link returns the stored PDF's bytes, compared from the start as ASCII.
            Assert.StartsWith(System.Text.Encoding.ASCII.GetString(Web.Pdf("death")), web.ClickText(page, "gdvFiles", "पहा").Html);

            // A document chosen in ddlDocSelect goes to the upload handler, btnUploadEdit lists it and drops it from the choices.
            page = web.Change(page, "ddlDocSelect", "2");
            // As in a browser, the file goes to the upload handler separately, before
            // btnUploadEdit lists it.
            web.PostFile("uploadeditfiles.ashx", "file0", "affidavit.pdf", Web.Pdf("affidavit"));
            page = web.Post(page, "btnUploadEdit");
            Assert.Contains("वारस प्रतिज्ञापत्र", page.Find("gdvFiles").TextContent);
            // Document type 2 is taken, so only 1 and 3 remain to choose.
            Assert.Equal(new[] { "---निवडा---", "1", "3" }, page.Options("ddlDocSelect"));
            // Sorting puts "#0#" before "#1#".
            Assert.Equal(new[] { id + "#0#वारस प्रतिज्ञापत्र#affidavit.pdf", id + "#1#death#मृत्यू दाखला.pdf" }, Files(id));

            // Replace the first document, then delete the second.
            var affidavit = page.Find("gdvFiles").QuerySelectorAll("tr").First(r => r.TextContent.Contains("वारस प्रतिज्ञापत्र"));
            // Each grid row has its own file input and upload button; both are found within the
            // affidavit's row.
            page = web.Post(page, affidavit.QuerySelector("[id$=btnRowUpload]").Id, files: new() { [affidavit.QuerySelector("[id$=gdvFileUpload]").Id] = ("affidavit2.pdf", Web.Pdf("affidavit 2")) });
            // The old affidavit file is gone, and the replacement is stored under the name form
            // shown.
            Assert.Equal(new[] { id + "#1#death#मृत्यू दाखला.pdf", id + "#affidavit2#वारस प्रतिज्ञापत्र.pdf" }, Files(id));
            // Reopening gives a grid that lists the replaced file before a row is deleted.
            page = Reopen(web, hub, id);
            page = web.Click(page, page.Find("gdvFiles").QuerySelectorAll("tr").First(r => r.TextContent.Contains("death")).QuerySelector("[id$=lnkRowDelete]").Id);
            Assert.Equal(new[] { id + "#affidavit2#वारस प्रतिज्ञापत्र.pdf" }, Files(id));
            Assert.DoesNotContain("death", page.Find("gdvFiles").TextContent);
        }

        [Fact]
        public void OtpIsSentAndTheApplicationIsSubmittedAndPrinted()
        {
            var (web, page, id, mobile, hub) = Draft();
            page = web.Click(page, "lnkGetOTP");
            // The SMS log line for this mobile carries a six-digit code, with no seventh digit
            // following.
            Assert.Matches(@"OTP for this transaction is\s+\d{6}(?!\d)", Web.Sms().Last(l => l.StartsWith(mobile)));
            var otp = Web.LastOtp(mobile);

            page = web.Post(page, "btnpreview");
            Assert.Contains("window.open('frm_VarasAppln.aspx?id=" + id + "')", page.Html);
            var preview = web.Get("frm_VarasAppln.aspx?id=" + id);
            Assert.Contains("रामचंद्र गणपत पाटील", preview.Find("rptVarasAppln").TextContent);
            Assert.Contains("गणेश रामचंद्र पाटील", preview.Find("rptVarasAppln").TextContent);

            // Picks whichever of 1111 and 2222 differs from the real OTP, so the code is surely
            // wrong: if otp is "1111" it posts "2222".
            page = web.Post(page, "btnSaveWaras", new() { ["txtOTP"] = otp == "1111" ? "2222" : "1111" });
            Assert.Contains("OTP चेक करा", page.Html);
            // A wrong OTP leaves no submitted application.
            Assert.Null(Db("select 1 from mhror_pde.pde_application where application_id=@id", id));

            page = web.Post(page, "btnSaveWaras", new() { ["txtOTP"] = otp });
            Assert.Contains("Application Saved Successfully", page.Html);
            // Submission copies the application, deceased and heir into the non-draft tables with
            // status Received.
            Assert.Equal("Received|101|गणेश", Db("select a.status_msg||'|'||w.khata_no||'|'||d.waras_fname from mhror_pde.pde_application a join mhror_pde.pde_waras w on w.waras_id=a.application_id join mhror_pde.pde_waras_details d on d.waras_id=a.application_id where a.application_id=@id limit 1", id));
            // The draft row is removed once the application is submitted.
            Assert.Null(Db("select 1 from mhror_pde.pde_application_draft where application_id=@id", id));
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("आपला अर्ज क्र. " + id));
            // Posting the same OTP again is refused.
            Assert.Contains("OTP चेक करा", web.Post(page, "btnSaveWaras", new() { ["txtOTP"] = otp }).Html);

            var submitted = web.Get(hub);
            var row = submitted.Doc.QuerySelectorAll("[id$=lbl_applicationid]").First(e => e.TextContent == id.ToString()).Closest("tr");
            // The hub's row for the id now shows the received status.
            Assert.Contains("अर्ज प्राप्त झाला", row.TextContent);
            // The print link answers with script holding the print page's address for this id.
            Assert.Contains("frm_VarasAppln.aspx?id= " + id, web.Click(submitted, row.QuerySelector("[id$=lnkPrint]").Id).Html);
            var print = web.Get("frm_VarasAppln.aspx?id=" + id).Find("rptVarasAppln").TextContent;
            Assert.Contains("रामचंद्र गणपत पाटील", print);
            Assert.Contains("गणेश रामचंद्र पाटील", print);
        }

        [Fact]
        public void OtpFromThePageMethodIsKeptInTheSession()
        {
            var (web, page, id, _, _) = Draft();
            page = web.Post(web.Click(page, "lnkGetOTP"), "btnpreview");
            var other = Web.NewMobile();
            // The page method answers in ASP.NET's {"d":...} form and sends an OTP to another
            // mobile.
            Assert.Equal("{\"d\":1}", web.PostJson("frm_varas.aspx/lnkGetOTPWeb", "{\"mobile\":\"" + other + "\"}"));
            var otp = Web.LastOtp(other);
            // That other mobile's OTP is accepted, since the session keeps the latest OTP
            // whichever mobile it went to.
            page = web.Post(page, "btnSaveWaras", new() { ["txtOTP"] = otp });
            Assert.Contains("Application Saved Successfully", page.Html);
            // The application is submitted once.
            Assert.Equal(1L, Db("select count(*) from mhror_pde.pde_application where application_id=@id", id));
        }
    }
}
