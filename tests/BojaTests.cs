/*
 * Runs the बोजा charge form and its गहाण खत deed variant end to end through a Web client, then
 * checks the pages returned, the rows left in the mhror_pde tables, the files stored under
 * Web.Drive and the SMS log. Hub and Applicant give each test a fresh user and a saved tab 1, and
 * the application id they return keys every later query. Khatedar and BojaDetails then fill tabs 2
 * and 3 in the order the form needs, each post starting from the page the previous one returned.
 * The tests cover filing and printing, edits to the survey grid, joint holders, a deed with its
 * SRO, a wrong OTP, missing data, a non-PDF upload and a reopened draft.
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
    // बोजा / गहाण खत (mutations 2 and 39): frm_Boja, its prints frm_BojaAppln and frm_Receipt, and frm_print.
    public class BojaTests
    {
        // A user of the test's own (its dashboard lists only this test's applications), signed in with the village chosen.
        static (Web web, Page hub, string user) Hub()
        {
            var user = Web.NewUser("boja");
            var web = new Web();
            return (web, web.Village(user), user);
        }

        // Tab 1 saved from the hub's बोजा button: the draft's id.
        static (Web web, Page page, long id, string mobile, string user) Applicant()
        {
            var (web, hub, user) = Hub();
            // Every Post starts from the page returned by the step before, so page is reassigned
            // after each call instead of reusing an older page.
            var page = web.Post(hub, "btnAddBoja_2");
            // A new mobile for each test lets Web.LastOtp and the SMS log be searched for this
            // applicant alone.
            var mobile = Web.NewMobile();
            page = web.Post(page, "btnNext1", new()
            {
                ["txtApplicantFName"] = "सुनील", ["txtApplicantMName"] = "माधव", ["txtApplicantLName"] = "देशपांडे",
                ["txtApplicantFNameEn"] = "Sunil", ["txtApplicantMNameEn"] = "Madhav", ["txtApplicantLNameEn"] = "Deshpande",
                ["txtApplicantMob"] = mobile, ["txtApplicantEmail"] = "sunil@example.com"
            });
            // The same id is used both as application_id and as boja_id in the queries, so one
            // value keys the application and the charge tables.
            var id = page.ApplnId;
            return (web, page, id, mobile, user);
        }

        // The row checkboxes of a grid, by form name.
        static string[] Boxes(Page page, string grid) => page.Doc.QuerySelectorAll("input[type=checkbox]")
            .Select(e => e.GetAttribute("name")).Where(n => n.StartsWith(grid + "$") && n.EndsWith("$chkBoxSelect")).ToArray();

        // Tab 2: khata 101, one khatedar, both survey numbers, then btnNext2.
        static Page Khatedar(Web web, Page page)
        {
            // Khata 101 has two survey numbers, 12/1 and 12/2, as the preview and draft checks
            // show, and the search fills gdvKhatedarNos with its holders.
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "101" });
            // Choosing the first holder row loads that holder's survey rows into gdvKhatedarPin,
            // whose checkboxes Boxes reads next.
            page = web.ClickText(page, "gdvKhatedarNos", "निवडा", 0);
            var boxes = Boxes(page, "gdvKhatedarPin");
            // Every checkbox is posted as "on", so all of the holder's surveys move to the
            // selected grid at once.
            page = web.Post(page, "btnAddSurvey", boxes.ToDictionary(b => b, b => "on"));
            return web.Post(page, "btnNext2");
        }

        /// <summary>
        /// Tab 3 fields are keyed by control name. An empty date exercises the required-date check,
        /// and the deed test removes ddlBojaType because that path posts ddlSRONames and txtDocNo
        /// instead.
        /// </summary>
        static Dictionary<string, string> BojaDetails(string date = "15/01/2024") => new()
        {
            ["ddlBojaType"] = "1", ["txtBojaDate"] = date, ["txtBankName"] = "Bank of Maharashtra", ["txtBankAdd"] = "शिवाजीनगर, पुणे",
            ["txtBojAmt"] = "250000", ["txtOurwardNo"] = "BOM/2024/17", ["txtBojaDetails"] = "पीक कर्ज"
        };

        /// <summary>
        /// Row is zero-based and the +1 skips the header tr, so Row(page, grid, 0) reads the first
        /// data row's trimmed cells.
        /// </summary>
        static string[] Row(Page page, string grid, int row) =>
            page.Find(grid).QuerySelectorAll("tr")[row + 1].QuerySelectorAll("td").Select(td => td.TextContent.Trim()).ToArray();

        [Fact]
        public void BojaIsFiledFromHubToReceipt()
        {
            var (web, page, id, mobile, user) = Applicant();
            // mut_type 2 on the draft row confirms that the hub button opened this form and not
            // another mutation.
            Assert.Equal(2, Convert.ToInt32(Web.Scalar("select mut_type from mhror_pde.pde_application_draft where application_id=@id", ("id", id))));
            page = Khatedar(web, page);
            // Joining columns into one string lets a single Scalar check both the stored holder
            // and the khata number.
            Assert.Equal("रामचंद्र 101", Web.Scalar("select khatedar_fname || ' ' || khata_no from mhror_pde.pde_boja_draft where boja_id=@id", ("id", id)));
            Assert.Equal(2L, Convert.ToInt64(Web.Scalar("select count(*) from mhror_pde.pde_boja_survey_draft where boja_id=@id", ("id", id))));
            Assert.Equal(new[] { "0", "1", "2", "3" }, page.Options("ddlBojaType"));

            page = web.Post(page, "btnNext3", BojaDetails());
            // boja_amt comes back with two decimals, so 250000 as posted reads 250000.00, while
            // the outward number is stored exactly as typed.
            Assert.Equal("BOM/2024/17 250000.00", Web.Scalar("select bank_outwardno || ' ' || boja_amt from mhror_pde.pde_boja_draft where boja_id=@id", ("id", id)));

            // Two upload slots are filled in one post. The file count below expects one stored
            // file for each upload, each named starting with the id followed by #.
            page = web.Post(page, "btnUpload", files: new() { ["FileUpload1"] = ("sanction.pdf", Web.Pdf()), ["FileUpload3"] = ("aadhar.pdf", Web.Pdf()) });
            Assert.Contains("sanction.pdf फाइल अपलोड झाली", page.Text);
            Assert.Equal(2, Directory.GetFiles(Web.Drive, id + "#*.pdf", SearchOption.AllDirectories).Length);

            // The terms checkbox is sent together with the link click. The OTP then goes by SMS to
            // the applicant's mobile, where Web.LastOtp reads it back.
            page = web.Click(page, "lnkGetOTP", new() { ["chkBoxAccept"] = "chkBoxAccept" });
            var otp = Web.LastOtp(mobile);
            Assert.Matches("^[0-9]{6}$", otp);
            // Preview only returns a window.open script, so the test fetches that URL itself to
            // read the printed application.
            page = web.Post(page, "btnpreview");
            Assert.Contains("window.open('frm_BojaAppln.aspx?id=" + id + "')", page.Html);
            var preview = web.Get("frm_BojaAppln.aspx?id=" + id).Text;
            Assert.Contains("सुनील माधव देशपांडे", preview);
            // Both selected surveys appear in the print, joined by a comma.
            Assert.Contains("12/1, 12/2", preview);

            // Saving with the right OTP moves the draft into the final tables. The checks below
            // expect an application row with status Received, exactly one status row, the boja row
            // with its two surveys, no draft row left, and an SMS naming the id.
            page = web.Post(page, "btnSaveBoja", new() { ["txtOTP"] = otp });
            Assert.Contains("Application Saved Successfully", page.Html);
            Assert.Equal("Received", Web.Scalar("select status_msg from mhror_pde.pde_application where application_id=@id and mut_type=2", ("id", id)));
            Assert.Equal(1L, Convert.ToInt64(Web.Scalar("select count(*) from mhror_pde.pde_application_status where application_id=@id", ("id", id))));
            // tenure_name holds the text of the chosen ddlBojaType and loan_details holds the
            // txtBojaDetails text.
            Assert.Equal("बँक कर्ज बोजा पीक कर्ज", Web.Scalar("select tenure_name || ' ' || loan_details from mhror_pde.pde_boja where boja_id=@id", ("id", id)));
            Assert.Equal(2L, Convert.ToInt64(Web.Scalar("select count(*) from mhror_pde.pde_boja_survey where boja_id=@id", ("id", id))));
            Assert.Null(Web.Scalar("select 1 from mhror_pde.pde_application_draft where application_id=@id", ("id", id)));
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("आपला अर्ज क्र. " + id));

            var print = web.Get("frm_print.aspx");
            Assert.Contains(Web.Sms(), l => l.StartsWith(mobile) && l.Contains("आपला बोजा साठीचा अर्ज साठवला आहे.त्याचा क्र." + id));
            // The receipt URL has a space after id=, and the test requests it with that space. The
            // hub's print link below is formed the same way.
            Assert.Contains("window.open('frm_Receipt.aspx?id= " + id + "')", web.Post(print, "btnGenerateReceipt").Html);
            var receipt = web.Get("frm_Receipt.aspx?id= " + id).Text;
            Assert.Contains("सुनील माधव देशपांडे", receipt);
            Assert.Contains("12/1, 12/2", receipt);
            Assert.Contains("कर्ज मंजुरी पत्र", receipt);

            // A fresh sign-in as the same user reaches the hub again, and lnkPrint there gives the
            // application print link for the submitted entry.
            var hubPrint = web.Click(web.SignIn(user), "lnkPrint");
            Assert.Contains("window.open('frm_BojaAppln.aspx?id= " + id + "')", hubPrint.Html);
            var appln = web.Get("frm_BojaAppln.aspx?id= " + id).Text;
            Assert.Contains("पीक कर्ज", appln);
            Assert.Contains("Bank of Maharashtra", appln);
        }

        [Fact]
        public void SurveyRowsAreEditedCancelledAndDeleted()
        {
            var (web, page, id, mobile, user) = Applicant();
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "101" });
            page = web.ClickText(page, "gdvKhatedarNos", "निवडा", 0);
            page = web.Post(page, "btnAddSurvey", Boxes(page, "gdvKhatedarPin").ToDictionary(b => b, b => "on"));
            // Cells 2 to 4 hold the total area, the charged area and the survey number. Before any
            // edit, both areas of 12/1 are 1.2000.
            Assert.Equal(new[] { "1.2000", "1.2000", "12/1" }, Row(page, "gdvSelectedPins", 0).Skip(2).Take(3));
            page = web.ClickText(page, "gdvSelectedPins", "बदला", 0);
            // Saving row 0's edit changes only its charged area, from 1.2000 to 0.5000. The total
            // stays 1.2000.
            page = web.ClickText(page, "gdvSelectedPins", "साठवा", 0, new() { ["txtBojaArea"] = "0.5000" });
            Assert.Equal(new[] { "1.2000", "0.5000", "12/1" }, Row(page, "gdvSelectedPins", 0).Skip(2).Take(3));
            page = web.ClickText(page, "gdvSelectedPins", "बदला", 1);
            // Cancelling row 1's edit discards the 0.1000 typed, so its charged area stays 0.8000.
            page = web.ClickText(page, "gdvSelectedPins", "रद्द", 0, new() { ["txtBojaArea"] = "0.1000" });
            Assert.Equal("0.8000", Row(page, "gdvSelectedPins", 1)[3]);
            page = web.ClickText(page, "gdvSelectedPins", "काढा", 1);
            // After row 1 is removed, the header and one data row remain, which is two tr
            // elements.
            Assert.Equal(2, page.Find("gdvSelectedPins").QuerySelectorAll("tr").Length);
            web.Post(page, "btnNext2");
            // string_agg over the draft rows shows that only 12/1 was saved, with total 1.2000 and
            // charged 0.5000.
            Assert.Equal("12/1 1.2000 0.5000", Web.Scalar("select string_agg(pincase || ' ' || boja_t_area || ' ' || boja_p_area, ',') from mhror_pde.pde_boja_survey_draft where boja_id=@id", ("id", id)));
        }

        [Fact]
        public void JointBojaNamesEachTickedKhatedar()
        {
            var (web, page, id, mobile, user) = Applicant();
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "101" });
            // Joint mode (rdoSamaik) gives the holder rows checkboxes. Each tick posts back and
            // rebuilds lblKhatedarStr from the holders ticked so far.
            page = web.Change(page, "rdoSamaik", "rdoSamaik");
            var names = Boxes(page, "gdvKhatedarNos");
            // With only the second holder ticked, the label names just that holder.
            page = web.Change(page, names[1], "on");
            Assert.Equal("सीता रामचंद्र पाटील", page.Find("lblKhatedarStr").TextContent.Trim());
            page = web.Change(page, names[0], "on");
            page = web.Post(page, "btnAddSurvey", Boxes(page, "gdvKhatedarPin").ToDictionary(b => b, b => "on"));
            web.Post(page, "btnNext2");
            // Ordering string_agg by first name makes the check independent of the order in which
            // the two holder rows were inserted.
            Assert.Equal("रामचंद्र,सीता", Web.Scalar("select string_agg(khatedar_fname, ',' order by khatedar_fname) from mhror_pde.pde_boja_draft where boja_id=@id", ("id", id)));
        }

        [Fact]
        public void TickedSurveyIsTheOneAddedWhenCoOwnersShareASurvey()
        {
            var (web, page, id, mobile, user) = Applicant();
            // Khata 104 has co-owners who share a survey. Only the second checkbox is ticked, so
            // the selected row must carry that row's survey 61 and area 0.9000.
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "104" });
            page = web.ClickText(page, "gdvKhatedarNos", "निवडा", 0);
            page = web.Post(page, "btnAddSurvey", new() { [Boxes(page, "gdvKhatedarPin")[1]] = "on" });
            Assert.Contains("61", Row(page, "gdvSelectedPins", 0));
            Assert.Contains("0.9000", Row(page, "gdvSelectedPins", 0));
        }

        [Fact]
        public void MortgageDeedIsFiledWithItsSroByKhatedarName()
        {
            var (web, page, id, mobile, user) = Applicant();
            // Searching by surname instead of a number fills ddlKhatedar, whose option values are
            // the name parts joined by # with a trailing #.
            page = web.Post(page, "BtnSearchKhatedar", new() { ["txtNavaneshodha"] = "जाधव" });
            Assert.Contains("सुरेश#बाबूराव#जाधव#", page.Options("ddlKhatedar"));
            page = web.Change(page, "ddlKhatedar", "सुरेश#बाबूराव#जाधव#");
            // Changing ddlKhatedar posts back and lists that holder's khatas, and the first of
            // them is then chosen.
            page = web.ClickText(page, "gdvKhatedarNos", "निवडा", 0);
            page = web.Post(page, "btnAddSurvey", new() { [Boxes(page, "gdvKhatedarPin")[0]] = "on" });
            // गहाण खत chosen before पुढे: the charge-type list keeps its first item for btnNext3.
            page = web.Change(page, "rdoGahankhat", "rdoGahankhat");
            page = web.Post(page, "btnNext2");
            // The deed path lists SRO offices in ddlSRONames. Option 0 comes first, followed by
            // 101 and 102.
            Assert.Equal(new[] { "0", "101", "102" }, page.Options("ddlSRONames"));
            var details = BojaDetails();
            // The deed form posts no ddlBojaType. SRO 102 and a document number are sent in its
            // place.
            details.Remove("ddlBojaType");
            details["ddlSRONames"] = "102";
            details["txtDocNo"] = "3456/2024";
            page = web.Post(page, "btnNext3", details);
            // The draft keeps the SRO's name, looked up from code 102, together with the document
            // number as typed.
            Assert.Equal("हवेली 2 3456/2024", Web.Scalar("select sro_name || ' ' || doc_no from mhror_pde.pde_boja_draft where boja_id=@id", ("id", id)));
            page = web.Click(page, "lnkGetOTP");
            page = web.Post(web.Post(page, "btnpreview"), "btnSaveBoja", new() { ["txtOTP"] = Web.LastOtp(mobile) });
            // mut_type 39 identifies the deed application, and its mut_name is saved as गहाण खत.
            Assert.Equal("गहाण खत", Web.Scalar("select mut_name from mhror_pde.pde_application where application_id=@id and mut_type=39", ("id", id)));
            // The join of boja and boja_survey on boja_id gives the holder, SRO code and survey 15
            // in a single string.
            Assert.Equal("सुरेश 102 15", Web.Scalar("select khatedar_fname || ' ' || sro_code || ' ' || s.pincase from mhror_pde.pde_boja b join mhror_pde.pde_boja_survey s using (boja_id) where boja_id=@id", ("id", id)));
            // frm_print's btnGenerateAppln also returns the application print link, with the same
            // space after id=.
            Assert.Contains("frm_BojaAppln.aspx?id= " + id, web.Post(web.Get("frm_print.aspx"), "btnGenerateAppln").Html);
        }

        [Fact]
        public void WrongOtpIsRefusedAndDraftStays()
        {
            var (web, page, id, mobile, user) = Applicant();
            page = web.Post(Khatedar(web, page), "btnNext3", BojaDetails());
            page = web.Post(web.Click(page, "lnkGetOTP"), "btnpreview");
            var otp = Web.LastOtp(mobile);
            // The real OTP is six digits, so either four-digit value is bound to mismatch. Picking
            // between two values keeps it different from the real one in every case.
            page = web.Post(page, "btnSaveBoja", new() { ["txtOTP"] = otp == "1111" ? "2222" : "1111" });
            Assert.Contains("OTP चेक करा/Please Confirm OTP", page.Html);
            // A refused OTP creates no application row, and the boja draft row is left in place.
            Assert.Null(Web.Scalar("select 1 from mhror_pde.pde_application where application_id=@id", ("id", id)));
            Assert.NotNull(Web.Scalar("select 1 from mhror_pde.pde_boja_draft where boja_id=@id", ("id", id)));
        }

        [Fact]
        public void MissingSurveyOrDateIsNotSaved()
        {
            var (web, page, id, mobile, user) = Applicant();
            // Pressing btnNext2 with no survey selected shows the error script and writes no
            // pde_boja_draft row.
            page = web.Post(page, "btnNext2");
            Assert.Contains("ShowErrorMesage('माहिती साठवली नाही", page.Html);
            Assert.Null(Web.Scalar("select 1 from mhror_pde.pde_boja_draft where boja_id=@id", ("id", id)));
            // With an empty date the error shows again and bank_name stays unset, so none of tab 3
            // is written to the draft.
            page = web.Post(Khatedar(web, page), "btnNext3", BojaDetails(date: ""));
            Assert.Contains("ShowErrorMesage('माहिती साठवली नाही", page.Html);
            Assert.Null(Web.Scalar("select 1 from mhror_pde.pde_boja_draft where boja_id=@id and bank_name is not null", ("id", id)));
        }

        [Fact]
        public void OnlyPdfIsUploaded()
        {
            var (web, page, id, mobile, user) = Applicant();
            // The body is a real PDF but the name ends in .txt. It is refused, and nothing is
            // stored under the id prefix.
            page = web.Post(page, "btnUpload", files: new() { ["FileUpload1"] = ("sanction.txt", Web.Pdf()) });
            Assert.Contains("Only .pdf files are allowed", page.Html);
            Assert.Empty(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
        }

        [Fact]
        public void DraftReopensFromHubWithItsDocuments()
        {
            var (web, page, id, mobile, user) = Applicant();
            page = web.Post(Khatedar(web, page), "btnNext3", BojaDetails());
            web.Post(page, "btnUpload", files: new() { ["FileUpload1"] = ("sanction.pdf", Web.Pdf()) });
            // Signing in again returns to the hub. btnShowDrafts lists the drafts, and lnkEdit
            // only answers with a script that opens the form.
            var drafts = web.Post(web.SignIn(user), "btnShowDrafts");
            Assert.Contains("window.open('frm_Boja.aspx')", web.Click(drafts, "lnkEdit").Html);
            // A plain Get of the form restores the applicant, search, tab 3 and survey fields from
            // the reopened draft.
            page = web.Get("frm_Boja.aspx");
            Assert.Equal("सुनील", page.Value("txtApplicantFName"));
            Assert.Equal("Sunil", page.Value("txtApplicantFNameEn"));
            Assert.Equal("101", page.Value("txtNavaneshodha"));
            Assert.Equal("15/01/2024", page.Value("txtBojaDate"));
            Assert.Equal(new[] { "12/1", "12/2" }, new[] { Row(page, "gdvSelectedPins", 0)[4], Row(page, "gdvSelectedPins", 1)[4] });
            Assert.Contains("कर्ज मंजुरी पत्र", Row(page, "gdvFiles", 0));
            // ddlDocSelect offers only the slots that are still empty. Slot 1 holds the uploaded
            // letter, so only 2 is listed after the placeholder.
            Assert.Equal(new[] { "---निवडा---", "2" }, page.Options("ddlDocSelect"));
            // The view link returns the file's bytes, so the response starts with the PDF
            // signature.
            Assert.StartsWith("%PDF", web.ClickText(page, "gdvFiles", "पहा", 0).Html);
            // Removing the file from gdvFiles also deletes it from disk, which frees slot 1 in
            // ddlDocSelect again.
            page = web.ClickText(page, "gdvFiles", "काढा", 0);
            Assert.Empty(Directory.GetFiles(Web.Drive, id + "#*", SearchOption.AllDirectories));
            // Reupload on a reopened draft is a three-step sequence: pick the slot in
            // ddlDocSelect, post the file to uploadeditfiles.ashx as file0, then press
            // btnUploadEdit to list it in gdvFiles.
            page = web.Change(page, "ddlDocSelect", "1");
            web.PostFile("uploadeditfiles.ashx", "file0", "loan.pdf", Web.Pdf());
            page = web.Post(page, "btnUploadEdit");
            Assert.Contains("कर्ज मंजुरी पत्र", Row(page, "gdvFiles", 0));
            page = web.Post(web.Click(page, "lnkGetOTP"), "btnpreview");
            page = web.Post(page, "btnSaveBoja", new() { ["txtOTP"] = Web.LastOtp(mobile) });
            // The reopened draft submits like a new one: both surveys reach pde_boja_survey and
            // the draft row is removed.
            Assert.Equal(2L, Convert.ToInt64(Web.Scalar("select count(*) from mhror_pde.pde_boja_survey where boja_id=@id", ("id", id))));
            Assert.Null(Web.Scalar("select 1 from mhror_pde.pde_boja_draft where boja_id=@id", ("id", id)));
        }
    }
}
