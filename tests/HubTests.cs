/*
 * Checks sign-in, refusal of bad tokens, the district–taluka–village cascade and the dashboard
 * lists through Web page round trips. Most tests sign in the shared testuser. The dashboard tests
 * instead make a fresh user and insert three applications and one draft straight into mhror_pde,
 * so the ids each list should show are known exactly. Order-insensitive comparisons are used
 * wherever the page's order is not itself asserted.
 */
using System.Linq;
using Xunit;

namespace CalroMex.Tests
{
    // Sign-in and the village hub (frm_Login, frm_VillageSelection, frm_unAuthorizedAccess, frm_OBBELIA).
    public class HubTests
    {
        [Fact]
        public void SignInOpensHubWithUserAndCounters()
        {
            var web = new Web();
            // With no arguments SignIn signs in as testuser, as the label check confirms.
            var hub = web.SignIn();
            Assert.Contains("frm_VillageSelection.aspx", hub.Url.AbsolutePath);
            Assert.Equal("testuser", hub.Find("lblUsername").TextContent);
            Assert.Contains("Total Number of visitors:", hub.Text);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            var web = new Web();
            var page = web.SignIn("testuser", "wrong");
            // A refused sign-in stays on the login page.
            Assert.Contains("frm_Login.aspx", page.Url.AbsolutePath);
            Assert.Equal("Incorrect username or password", page.Find("lblError").TextContent);
        }

        [Fact]
        public void TokenThatNoKeyOpensIsRefused()
        {
            var web = new Web();
            // Both a token that no key opens and no token at all send the user to the unauthorized
            // page.
            Assert.Contains("frm_unAuthorizedAccess.aspx", web.Get("frm_VillageSelection.aspx?LRPde=bm90YXRva2Vu").Url.AbsolutePath);
            Assert.Contains("frm_unAuthorizedAccess.aspx", web.Get("frm_VillageSelection.aspx").Url.AbsolutePath);
            var obbelia = web.Get("frm_OBBELIA.aspx");
            // The OBBELIA page's button ends on the same unauthorized page.
            Assert.Contains("frm_unAuthorizedAccess.aspx", web.Post(obbelia, "btnLrpde").Url.AbsolutePath);
        }

        [Fact]
        public void DistrictTalukaVillageCascadeShowsMutationButtons()
        {
            var web = new Web();
            var hub = web.SignIn();
            hub = web.Post(hub, "newapln");
            Assert.Contains("25", hub.Options("ddlDistrict"));
            hub = web.Change(hub, "ddlDistrict", "25");
            // The taluka list is compared as a set because its order is not fixed; "0" appears in
            // every list alongside the codes.
            Assert.Equal(new[] { "0", "2", "1" }.OrderBy(x => x), hub.Options("ddlTaluka").OrderBy(x => x));
            hub = web.Change(hub, "ddlTaluka", "1");
            Assert.Equal(new[] { "0", "272500010001", "272500010002" }, hub.Options("ddlVillage").OrderBy(x => x));
            // The mutation buttons appear only once a village is chosen, not after district and
            // taluka alone.
            Assert.False(hub.Has("btnVras_5"));
            hub = web.Change(hub, "ddlVillage", "272500010001");
            Assert.True(hub.Has("btnVras_5"));
        }

        [Fact]
        public void VillageAdminGetsVillagesFromService()
        {
            var web = new Web();
            var hub = web.SignIn("villageadmin");
            hub = web.Post(hub, "newapln");
            // villageadmin gets the villages straight away, with no district list shown.
            Assert.Equal(new[] { "0", "272500010001", "272500010002" }, hub.Options("ddlVillage").OrderBy(x => x));
            Assert.False(hub.Has("ddlDistrict"));
        }
        // Applications of a user of the test's own, one per dashboard list.
        static (Web web, Page hub, long s, long rs, long ratm, long d) Dashboard()
        {
            var user = Web.NewUser("hub");
            // The ids come from the application sequence, so they cannot clash with ids of
            // applications the form creates.
            long Id() => System.Convert.ToInt64(Web.Scalar("select nextval('mhror_pde.pde_application_id_seq')"));
            long s = Id(), rs = Id(), ratm = Id(), d = Id();
            const string cols = "application_id, username, application_date, s_date, mut_type, mut_name, district_code, district_name, taluka_code, taluka_name, ccode, village_name, status_code, status_msg, corr_f_remark";
            // s_date is current_date minus @age days, so each row's age is set per insert.
            const string vals = "@u, current_date, current_date - @age, 2, 'बोजा', '25', 'पुणे', '1', 'हवेली', '272500010001', 'शिवाजीनगर', @code, @msg, 'सातबारा जोडा'";
            // Three rows go in: a received one aged 0, a rejected one aged 10 days and a rejected
            // one aged 100 days. The tests expect the 10-day row under btnShowReSubmitted and the
            // 100-day row under btnRejectedAfter3Month.
            foreach (var (id, age, code, msg) in new[] { (s, 0, 1, "Received"), (rs, 10, 3, "Rejected"), (ratm, 100, 3, "Rejected") })
                Web.Exec($"insert into mhror_pde.pde_application({cols}) values (@id, {vals})", ("id", id), ("u", user), ("age", age), ("code", code), ("msg", msg));
            // The draft goes into the draft table with status 0 and the same columns.
            Web.Exec($"insert into mhror_pde.pde_application_draft({cols}) values (@id, {vals})", ("id", d), ("u", user), ("age", 0), ("code", 0), ("msg", "Draft"));
            var web = new Web();
            return (web, web.SignIn(user), s, rs, ratm, d);
        }

        /// <summary>
        /// Reads the ids a list shows from its labels whose ids end in lbl_applicationid.
        /// </summary>
        static string[] Listed(Page page) => page.Doc.QuerySelectorAll("[id$=lbl_applicationid]").Select(e => e.TextContent).ToArray();

        [Fact]
        public void DashboardListsEachKindOfApplication()
        {
            var (web, hub, s, rs, ratm, d) = Dashboard();
            // The default list holds the three submitted applications and leaves the draft out.
            Assert.Equal(new[] { s, rs, ratm }.Select(x => x.ToString()).OrderBy(x => x), Listed(hub).OrderBy(x => x));
            Assert.Equal(new[] { rs.ToString() }, Listed(web.Post(hub, "btnShowReSubmitted")));
            Assert.Equal(new[] { ratm.ToString() }, Listed(web.Post(hub, "btnRejectedAfter3Month")));
            var drafts = web.Post(hub, "btnShowDrafts");
            Assert.Equal(new[] { d.ToString() }, Listed(drafts));
            // Drafts offer an Edit link but no Print link.
            Assert.True(drafts.Has("lnkEdit"));
            Assert.False(drafts.Has("lnkPrint"));
        }

        [Fact]
        public void StatusCheckShowsTheOfficesAnswer()
        {
            var (web, hub, s, rs, ratm, d) = Dashboard();
            // Picks the lnkView whose table row contains the received application's id.
            var page = web.Click(hub, hub.Doc.QuerySelectorAll("[id$=lnkView]").First(e => e.Closest("tr").TextContent.Contains(s.ToString())).Id);
            Assert.Contains("ShowPopup(", page.Html);
            Assert.Contains("अर्ज प्राप्त झाला", page.Html);
            var rejected = web.Post(page, "btnShowReSubmitted");
            // The rejected application's status shows the corr_f_remark text inserted by
            // Dashboard.
            rejected = web.Click(rejected, "lnkView");
            Assert.Contains("सातबारा जोडा", rejected.Html);
        }

        [Fact]
        public void SubmittedApplicationCannotBeEdited()
        {
            var (web, hub, s, rs, ratm, d) = Dashboard();
            var rsList = web.Post(hub, "btnShowReSubmitted");
            var page = web.Click(rsList, "lnkEdit");
            // Edit on the resubmit row answers with a script opening frm_Boja.
            Assert.Contains("window.open('frm_Boja.aspx')", page.Html);
            page = web.Click(web.Post(page, "btnShowReSubmitted"), "lnkEditDocs");
            Assert.Contains("window.open('frm_ResubmitDocs.aspx')", page.Html);
        }

        [Fact]
        public void UserManualAndFaqOpen()
        {
            var web = new Web();
            var hub = web.SignIn();
            Assert.Contains("window.open('assets/docs/PDE_USER_MANUAL.pdf')", web.Post(hub, "Usermnl").Html);
            // A second SignIn gives a fresh hub page for the FAQ button.
            Assert.Contains("window.open('assets/docs/PDE_FAQ.pdf')", web.Post(web.SignIn(), "faqbtn").Html);
            // The FAQ link serves a file that starts with the PDF signature.
            Assert.StartsWith("%PDF", web.Get("assets/docs/PDE_FAQ.pdf").Html);
        }
    }
}
