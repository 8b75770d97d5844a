using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CalroMex.Tests
{
    // Reports of mutations whose entry forms are not part of this program (18, 25, 28, 702), the HTML views and Sendsms.
    public class ReportTests
    {
        // A submitted application of a user of the test's own, with the rows the test puts into the mutation's tables.
        static (Web web, Page hub, long id) Submitted(int mutType, string mutName, params string[] rows)
        {
            var user = Web.NewUser("rpt");
            var id = Convert.ToInt64(Web.Scalar("select nextval('mhror_pde.pde_application_id_seq')"));
            Web.Exec("insert into mhror_pde.pde_application(application_id, username, application_date, s_date, mut_type, mut_name, district_code, district_name, taluka_code, taluka_name, ccode, village_name, status_code, status_msg, applicant_fname, applicant_mname, applicant_lname, applicant_topanname) " +
                "values (@id, @u, current_date, current_date, @t, @n, '25', 'पुणे', '1', 'हवेली', '272500010001', 'शिवाजीनगर', 1, 'Received', 'सुनील', 'गणपत', 'पाटील', '')",
                ("id", id), ("u", user), ("t", mutType), ("n", mutName));
            foreach (var row in rows) Web.Exec(row.Replace("@id", id.ToString()));
            var web = new Web();
            return (web, web.SignIn(user), id);
        }

        // The hub's Print on the application's row, and the report window it opens.
        static Page Print(Web web, Page hub)
        {
            var page = web.Click(hub, "lnkPrint");
            var url = Regex.Match(page.Html, @"window\.open\('([^']+)'\)").Groups[1].Value;
            Assert.NotEqual("", url);
            return web.Get(url.Replace(" ", ""));
        }

        [Fact]
        public void HubPrintsWillApplication()
        {
            var (web, hub, id) = Submitted(18, "मृत्युपत्र",
                "insert into mhror_pde.pde_mrutyupatra_vyavsthapatra(application_id, mayat_khatedar_name, mayat_death_date, mrutyupatra_date, mut_type, ccode) values (@id, 'गणपत पाटील', '01/15/2024', '01/10/2020', 18, '272500010001')",
                "insert into mhror_pde.pde_mrutyupatra_vyavsthapatra_survey(application_id, mut_type, pin, pin1) values (@id, 18, '12', '1')",
                "insert into mhror_pde.pde_mrutyupatra_vyavsthapatra_waras(application_id, waras_id, waras_fname, waras_mname, waras_lname, waras_ageyears) values (@id, 1, 'अजय', 'सुनील', 'पाटील', '40')",
                "insert into mhror_pde.pde_mrutyupatra_vyavsthapatra_waras_survey(application_id, waras_id, pin, pin1, percentage) values (@id, 1, '12', '1', '100')");
            var report = Print(web, hub);
            Assert.Contains("rpt_Mrutyupatra_rdlc.aspx", report.Url.AbsolutePath);
            Assert.Contains("गणपत पाटील", report.Text);
            Assert.Contains("15/01/2024", report.Text);
            Assert.Contains("12/1", report.Text);
            Assert.Contains("अजय सुनील पाटील", report.Text);
            Assert.Contains(id.ToString(), report.Text);
        }

        [Fact]
        public void HubPrintsDeceasedNameRemovalAndTenantVersion()
        {
            var (web, hub, id) = Submitted(25, "मयताचे नाव कमी करणे",
                "insert into mhror_pde.pde_mayatache_nav_kami_karne(application_id, mayat_khatedar_name, mayat_death_date, mut_type, ccode) values (@id, 'रामचंद्र पाटील', '02/20/2024', 25, '272500010001')",
                "insert into mhror_pde.pde_mayatache_nav_kami_karne_survey(application_id, mut_type, pin, pin1) values (@id, 25, '12', '2')",
                "insert into mhror_pde.pde_mayat_kulache_nav_kami_karne(application_id, mayat_khatedar_name, mayat_death_date, mut_type, ccode) values (@id, 'दगडू मोरे', '03/05/2024', 702, '272500010001')",
                "insert into mhror_pde.pde_mayat_kulache_nav_kami_karne_survey(application_id, mut_type, pin) values (@id, 702, '15')");
            var report = Print(web, hub);
            Assert.Contains("rpt_MaytacheNavKamiKarne_rdlc.aspx", report.Url.AbsolutePath);
            Assert.Contains("रामचंद्र पाटील", report.Text);
            Assert.Contains("20/02/2024", report.Text);
            Assert.Contains("12/2", report.Text);
            var tenant = web.Get("frm_MayatKulacheNavKamiKarneAppln.aspx");
            Assert.Contains("दगडू मोरे", tenant.Text);
            Assert.Contains("05/03/2024", tenant.Text);
        }

        [Fact]
        public void HubPrintsJointFamilyRemarkRemovalAndItsViews()
        {
            var (web, hub, id) = Submitted(28, "ए.कु.मॅ. शेरा कमी करणे",
                "insert into mhror_pde.pde_akumsherakamikarne(application_id, khatedar_fname, khatedar_lname, ferfar_no, khata_no) values (@id, 'सुरेश', 'जाधव', '1460', '102')",
                "insert into mhror_pde.pde_akumsherakamikarne_survey(application_id, mut_type, pin) values (@id, 28, '15')",
                "insert into mhror_pde.pde_akumebuyer(application_id, buyer_id, buyer_fname, buyer_lname) values (@id, 1, 'महेश', 'जाधव')");
            var report = Print(web, hub);
            Assert.Contains("rpt_akumkami_rdlc.aspx", report.Url.AbsolutePath);
            Assert.Contains("सुरेश", report.Text);
            Assert.Contains("1460", report.Text);
            Assert.Contains("महेश", report.Text);
            var view = web.Get("frm_ViewApplication.aspx");
            Assert.Contains("सुनील गणपत पाटील", view.Text);
            Assert.Contains("महेश", view.Text);
            var status = web.Get("rptChkStatus.aspx");
            Assert.Contains("अर्ज प्राप्त झाला", status.Text);
        }

        [Fact]
        public void ReportOfAMissingApplicationShowsTheError()
        {
            var (web, hub, id) = Submitted(18, "मृत्युपत्र");
            var report = Print(web, hub);
            Assert.Contains("alert(", report.Html);
            Assert.DoesNotContain("<table", report.Html);
        }

        [Fact]
        public void ReportsOfAnotherUsersApplicationShowNoneOfItsData()
        {
            var (_, _, id) = Submitted(3, "इकरार",
                "insert into mhror_pde.pde_ikrar(application_id, ikrar_id, khatedar_fname, bank_name) values (@id, @id, 'गणपत', 'Bank of Maharashtra')",
                "insert into mhror_pde.pde_khatedarinfo(application_id, khatedar_fname, khatedar_mob) values (@id, 'गणपत', '9876501234')");
            var other = new Web();
            other.SignIn(Web.NewUser("rpt"));
            foreach (var page in new[] { "frm_Receipt", "frm_IkrarAppln", "frm_KhatedarDetailsAppln", "frm_BojaAppln", "frm_VarasAppln", "rpt_GenAppln" })
                Assert.DoesNotContain("सुनील", other.Get(page + ".aspx?id=" + id).Text);
        }

        [Fact]
        public void SendsmsSendsThroughTheRelay()
        {
            var web = new Web();
            var before = Web.Sms().Length;
            var page = web.Post(web.Get("Sendsms.aspx"), "btnSend");
            Assert.Equal("", page.Find("lblError").TextContent);
            Assert.Contains(Web.Sms().Skip(before), l => l == "9999900000\thi");
        }
    }
}
