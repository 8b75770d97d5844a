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
            Assert.Contains("frm_Login.aspx", page.Url.AbsolutePath);
            Assert.Equal("Incorrect username or password", page.Find("lblError").TextContent);
        }

        [Fact]
        public void TokenThatNoKeyOpensIsRefused()
        {
            var web = new Web();
            Assert.Contains("frm_unAuthorizedAccess.aspx", web.Get("frm_VillageSelection.aspx?LRPde=bm90YXRva2Vu").Url.AbsolutePath);
            Assert.Contains("frm_unAuthorizedAccess.aspx", web.Get("frm_VillageSelection.aspx").Url.AbsolutePath);
            var obbelia = web.Get("frm_OBBELIA.aspx");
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
            Assert.Equal(new[] { "0", "2", "1" }.OrderBy(x => x), hub.Options("ddlTaluka").OrderBy(x => x));
            hub = web.Change(hub, "ddlTaluka", "1");
            Assert.Equal(new[] { "0", "272500010001", "272500010002" }, hub.Options("ddlVillage").OrderBy(x => x));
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
            Assert.Equal(new[] { "0", "272500010001", "272500010002" }, hub.Options("ddlVillage").OrderBy(x => x));
            Assert.False(hub.Has("ddlDistrict"));
        }
    }
}
