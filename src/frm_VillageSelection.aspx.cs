/*
 * Acts as a landing page. The first load decrypts the LRPde query value into the user name, role
 * and reference key held in Session, fills cascading district, taluka and village lists (role "4"
 * gets its villages from a web service), and binds the user's applications. Mutation buttons share
 * btnClicked, which stores the button ID's numeric suffix as Session["muttype"] and redirects to a
 * form. BindDashboard fills the list view and Session["dashboard"] for the view flag kept in
 * ViewState["dashboard"]; paging, item styling and row commands all read those two values. Row
 * commands copy the row's codes into Session, then open a report, an edit form or a status popup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using PdeClassLibrary;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Web.UI;
using System.Configuration;

namespace CalroMex
{
    public partial class frm_VillageSelection : System.Web.UI.Page
    {
        #region varaible
        /// <summary>
        /// ASP.NET builds a new page object for every request, so none of these fields survive a
        /// postback. Anything needed across requests is written to Session or ViewState, and
        /// handlers read it back from there.
        /// </summary>
        clsCommonFunction cls = new clsCommonFunction();
        /// <summary>
        /// Both decrypts the LRPde token in Page_Load and re-encrypts the key/value string stored
        /// as Session["encryptdiverturl"] in Page_Load and the button handlers.
        /// </summary>
        EncryptDecrypt encrypt = new EncryptDecrypt();
        /// <summary>
        /// Holds the village rows returned by the web service for role "4". The same object is also
        /// kept in Session["dsTaltVill"], so a later request with Session["pageVal"] set to "1" can
        /// rebind the list without calling the service again.
        /// </summary>
        DataSet dsVill = new DataSet();
        /// <summary>
        /// The plain text of the LRPde token. Its fields are read by position after splitting on
        /// '&amp;'.
        /// </summary>
        string decrypturl = string.Empty;
        string refkey = string.Empty;
        string reqweb = string.Empty;
        /// <summary>
        /// Rebuilt in the same "UserName=&amp;u&amp;RoleId=&amp;r&amp;ReferenceKey=&amp;k..."
        /// layout that Page_Load parses, so its values sit at the odd indexes 1, 3 and 5.
        /// </summary>
        string diverturl = string.Empty;
        /// <summary>
        /// The encrypted form of diverturl. It is stored URL-encoded so it can be placed in a query
        /// string as is.
        /// </summary>
        string encryptdiverturl = string.Empty;
        string username = string.Empty;
        string roleid = string.Empty;
        long applicationid;



        /// <summary>
        /// Working copies of the selected names and codes for one request. The dropdown handlers
        /// and the session-reset handlers copy them to or from the d_/t_/v_ session keys.
        /// </summary>
        string dist = string.Empty;
        string dist_code = string.Empty;
        string tal = string.Empty;
        string tal_code = string.Empty;
        string vilg = string.Empty;
        string vilg_code = string.Empty;
        /// <summary>
        /// True when the row command was raised while the "RS" view was bound. It is only set in
        /// the ViewEntry branch.
        /// </summary>
        bool rel;
        /// <summary>
        /// A string copy of the row's mut_type column. PrintApplication and EditwApplication
        /// declare their own int local with the same name and parse Session["muttype"] instead.
        /// </summary>
        string muttype;
        string url = string.Empty;
        string d_code;
        string t_code;
        string v_code;
        string d_name;
        string t_name;
        string v_name;
        string old_applnId;
        string lblAppid;
        string dashboardtype;
        /// <summary>
        /// Takes the eighth '&amp;'-separated token of the decrypted LRPde value when present. In
        /// the button handlers it is reused to carry Session["urlserverone"] across Session.Clear.
        /// </summary>
        string igrsrevr = string.Empty;
        /// <summary>
        /// The row's mut_no parsed as an int, passed to the mutation-status web service.
        /// </summary>
        int mutno;
        /// <summary>
        /// Set from the command argument of the clicked dashboard row.
        /// </summary>
        int i;
        /// <summary>
        /// The ItemCommand handler declares a local item with the same name, so it works with its
        /// own local rather than this field.
        /// </summary>
        ListViewItem item;
        #endregion

        /// <summary>
        /// Runs early in the page life cycle, before controls read resources. Session["language"]
        /// equal to "mr-IN" selects Marathi UI resources; any other value, including a missing one,
        /// falls back to en-US.
        /// </summary>
        protected override void InitializeCulture()
        {
            if (Convert.ToString(Session["language"]) == "mr-IN")
            {
                SetUICulture("mr-IN");
            }
            else
            {
                SetUICulture("en-US");
            }
            this.Controls.Clear();
            base.InitializeCulture();
        }

        /// <summary>
        /// Sets response cache headers so that browsers and proxies neither store the page nor
        /// reuse it without revalidating. Pressing Back therefore fetches a fresh copy rather than
        /// showing stale session data.
        /// </summary>
        protected void page_Init(object sender, EventArgs e)
        {
            base.OnPreInit(e);
            // An expiry date one day in the past makes the response already stale when it arrives.
            HttpContext.Current.Response.Cache.SetExpires(DateTime.UtcNow.AddDays(-1));
            HttpContext.Current.Response.Cache.SetValidUntilExpires(false);
            HttpContext.Current.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            HttpContext.Current.Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            HttpContext.Current.Response.Cache.SetNoStore();


        }
        //For Dashboard 
        DataSet dsDashboard = new DataSet();
        /// <summary>
        /// The setup inside !IsPostBack runs once per visit. The click-handler wiring at the end
        /// runs on every request, because dynamically attached events are not remembered between
        /// postbacks.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without an LRPde value the session is abandoned. On a first load the decryption
            // block below then fails on the null query value and its catch redirects to the
            // unauthorized page.
            if (Request.QueryString["LRPde"] == null)
            {
                Session.Abandon();
            }
            if (!IsPostBack)
            {




                #region If-Try-Catch
                try
                {
                    // Only the referrer host is captured. When the browser sends no Referer
                    // header, UrlReferrer is null and the resulting exception is swallowed so the
                    // page still loads.
                    string url1 = string.Empty;
                    try
                    {
                        #region URL

                        url1 = Convert.ToString(Request.UrlReferrer.Host);
                        #endregion
                    }
                    catch (NullReferenceException nex)
                    {

                    }

                    #region Cache control On Browser  Back Button
                    // Repeats the no-cache settings for the first render, this time with an expiry
                    // one hour in the past.
                    Response.Cache.SetCacheability(HttpCacheability.NoCache);
                    Response.Cache.SetExpires(DateTime.UtcNow.AddHours(-1));
                    Response.Cache.SetNoStore();
                    #endregion

                    #region  district dropdown



                    // Clearing the list first keeps a repeated bind from stacking a second copy of
                    // the districts.
                    ddlDistrict.Items.Clear();
                    DataSet ds = new DataSet();
                    DataTable dt = new DataTable();
                    // Loads code and name from the district census table, skipping the code '0'
                    // row and sorting by name. The same table is kept in Session["districtall"],
                    // and it is also reused further down as dt when the selection is restored.
                    dt = cls.funReturnData("pdedb_lr", "rcis_uni.m_district_census", "district_code,district_name", "district_code<>'0'", "district_name");
                    Session["districtall"] = dt;
                    ddlDistrict.DataSource = dt;
                    // This first DataBind runs before the text and value fields are set. The
                    // second bind below is the one that uses district_name as text and
                    // district_code as value.
                    ddlDistrict.DataBind();
                    ddlDistrict.DataTextField = "district_name";
                    ddlDistrict.DataValueField = "district_code";
                    ddlDistrict.DataBind();
                    // The placeholder at index 0 has the value "0". SelectedIndex 0 or
                    // SelectedValue "0" therefore means that no district is chosen.
                    ddlDistrict.Items.Insert(0, new ListItem("------------जिल्हा निवडा------", "0"));
                    #endregion
                    #region set Session value for username and userrole,REfcode
                    try
                    {
                        // This local url hides the url field; it holds only the raw LRPde query
                        // value.
                        string url = Request.QueryString["LRPde"];

                        // A '+' in a query string arrives decoded as a space, so spaces are turned
                        // back into '+' before decryption. Skipping this step would corrupt any
                        // ciphertext that contains '+'.
                        string urlwithspace = url.Replace(' ', '+');
                        decrypturl = encrypt.Decrypt(urlwithspace, true);
                        // The decrypted text alternates labels and values joined by '&'. For
                        // example, "UserName=&u1&RoleId=&4&ReferenceKey=&k9" splits into
                        // [UserName=, u1, RoleId=, 4, ReferenceKey=, k9], so index 1 is the user,
                        // 3 is the role and 5 is the key. A shorter token throws
                        // IndexOutOfRangeException, which lands in the catch below.
                        username = decrypturl.Split('&')[1];
                        roleid = decrypturl.Split('&')[3];
                        refkey = decrypturl.Split('&')[5];
                        // The eighth '&' token is read only when the trimmed text splits into
                        // exactly seven parts on '#'. Otherwise igrsrevr stays empty and the
                        // session flag becomes "default".
                        if (decrypturl.Trim().ToString().Split('#').Length == 7)
                        {
                            igrsrevr = decrypturl.Split('&')[7];
                        }



                        Session["username"] = username;
                        Session["roleid"] = roleid;
                        Session["refkey"] = refkey;

                        // Maps the optional token to a three-state session flag: "1" if the token
                        // contains the digit 1 anywhere, "0" if it is present without one, and
                        // "default" if it is absent.
                        if (igrsrevr != string.Empty)
                        {
                            if (igrsrevr.Contains("1"))
                            {
                                Session["igrsrevr"] = "1";
                            }
                            else
                            {
                                Session["igrsrevr"] = "0";
                            }
                        }
                        else
                        {
                            Session["igrsrevr"] = "default";
                        }

                        // Rebuilds the same key/value layout from the session values so the
                        // encrypted string can be handed on in Session["encryptdiverturl"].
                        diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
                        encryptdiverturl = encrypt.Encrypt(diverturl, true);

                        Server.UrlEncode(encryptdiverturl);
                        // URL-encoding lets characters such as '+', '/' and '=' survive when the
                        // value is later placed in a query string.
                        Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
                        
                    #endregion
                        if (Session["username"] == null)
                        {
                            Response.Redirect("~\\frm_unAuthorizedAccess.aspx");
                        }


                    }
                    catch (Exception ex)
                    {
                        // Quotes are replaced with spaces so the exception text can sit inside the
                        // single-quoted JavaScript string passed to ShowErrorMesage.
                        string popUpChild = "माहिती साठवली नाही,Error:" + Convert.ToString(ex.Message.Replace('\"', ' ').Replace('\'', ' '));
                        ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "Popup", "ShowErrorMesage('" + popUpChild + "');", true);
                        Session.Abandon();
                        Response.Redirect("~\\frm_unAuthorizedAccess.aspx");
                    }

                    // A second guard outside the try. It covers the case where the catch above did
                    // not end the request.
                    if (Session["username"] == null)
                    {
                        Response.Redirect("~\\frm_unAuthorizedAccess.aspx");
                    }

                    #region VillageAdmin
                    // Role "4" takes its village list from the user's own assignment instead of
                    // the district and taluka cascade.
                    if ((string)Session["roleid"] == "4")
                    {
                        try
                        {
                            // Calls the SOAP service with the session user name. The returned
                            // DataSet must carry village_name, ccode, district_name, taluka_name,
                            // district_code, taluka_code and marathi_name in its first table,
                            // because those columns are read below.
                            CalroMex.EfService.ServiceSoap ws = new EfService.ServiceSoapClient();
                         dsVill =  ws.GetUserVillageData(Convert.ToString(Session["username"]));

                         // Stored before the branch test. Convert.ToString of a non-null DataSet
                         // gives its type name, so the else-if below passes only when the service
                         // returned data; a null result yields "" and falls through to the cascade
                         // branch.
                         Session["dsTaltVill"] = dsVill;
                         // A first visit binds the service rows directly. Session["pageVal"] equal
                         // to "1" instead takes the restore path below, which reselects the
                         // village stored in session.
                         if (dsVill != null && Convert.ToString(Session["pageVal"]) != "1")
                         {
                             ddlDistrict.Visible = false;
                             ddlTaluka.Visible = false;
                             ddlVillage.Visible = true;
                                ddlVillage.DataSource = dsVill;
                                ddlVillage.DataTextField = "village_name";
                                ddlVillage.DataValueField = "ccode";
                                ddlVillage.DataBind();                       
                                ddlVillage.Items.Insert(0, new ListItem("---गाव निवडा:---", "0"));
                                ddlVillage.Enabled = true;
                             // District and taluka are taken from the first row only, so every
                             // village returned is treated as lying in that one taluka. An empty
                             // table throws here, and the empty catch below leaves the page as it
                             // is.
                             Session["d_name"] = Convert.ToString(dsVill.Tables[0].Rows[0]["district_name"]);
                             Session["t_name"] = Convert.ToString(dsVill.Tables[0].Rows[0]["taluka_name"]);
                             Session["d_code"] = Convert.ToString(dsVill.Tables[0].Rows[0]["district_code"]);
                             Session["t_code"] = Convert.ToString(dsVill.Tables[0].Rows[0]["taluka_code"]);                           
                             // The Marathi full name of the user is shown in the header label.
                             string marathiName = Convert.ToString(dsVill.Tables[0].Rows[0]["marathi_name"]);
                             lblFullname.Text = marathiName.ToString();
                             Session["dsTaltVill"] = dsVill;


                         }
                             //For S DashBoard
                         else if (Convert.ToString(Session["dsTaltVill"]) != string.Empty && Convert.ToString(Session["pageVal"]) == "1")
                         {
                             ddlVillage.DataSource = (DataSet)(Session["dsTaltVill"]);
                             ddlVillage.DataTextField = "village_name";
                             ddlVillage.DataValueField = "ccode";
                             ddlVillage.DataBind();
                             // This placeholder is inserted with its text as its value, not "0".
                             // The check SelectedIndex > 0 is therefore what tells a real village
                             // from the placeholder.
                             ddlVillage.Items.Insert(0, "---गाव निवडा---");                          
                             ddlVillage.ClearSelection();// For Remove the existing values 
                             // FindByValue returns null when the stored code is not in the list.
                             // Selected then throws, and the catch below skips the rest of this
                             // branch.
                             ddlVillage.Items.FindByValue(Convert.ToString(Session["v_code"])).Selected = true;//for slected value
                             // Shows the mutation panel only when a real village, not the
                             // placeholder, ended up selected.
                             if (ddlVillage.SelectedIndex > 0)
                             {
                                 sho_ferfar(Convert.ToString(Session["roleid"]));
                             }
                             ddlVillage.Enabled = true;
                               
                             ddlDistrict.Visible = false;
                             ddlTaluka.Visible = false;
                         }
                         else
                         {
                             // No usable service data: the district and taluka lists and their
                             // labels are shown so the user can pick through the cascade instead.
                             lblSelectDist.Style.Add("display", "block");
                             lblSelectTal.Style.Add("display", "block");
                             ddlDistrict.Visible = true;
                             ddlTaluka.Visible = true;
                             lblFullname.Text = "-";
                         }
                        
                    }
                        catch(Exception ex )
                        {

                        }
                    }
                    #endregion
                    #region Aliance
                    else
                    {
                        // Every role other than "4" selects through the district, taluka and
                        // village cascade.
                        lblSelectDist.Style.Add("display", "block");
                        lblSelectTal.Style.Add("display", "block");
                        ddlDistrict.Visible = true;
                        ddlTaluka.Visible = true;
                    }
                    #endregion
                    #region Page_Value_Rollback
                    // Restores all three lists from the codes stored in session when
                    // Session["pageVal"] is "1" and the role is not "4".
                    if (Convert.ToString(Session["pageVal"]) == "1" && (string)Session["roleid"] != "4")
                    {
                        string ct;
                        string tk;
                        string vl;
                        //For Other Then Village Adminstrator
                        string roll;
                        DataTable dtT = new DataTable();
                        DataTable dtV = new DataTable();
                        ct = string.Empty;
                        tk = string.Empty;
                        vl = string.Empty;

                        roll = string.Empty;

                        // Empty session values give empty codes. The filters below then match no
                        // rows, and FindByValue returns null, so the outer catch ends the restore.
                        ct = Convert.ToString(Session["d_code"]);
                        tk = Convert.ToString(Session["t_code"]);
                        vl = Convert.ToString(Session["v_code"]);
                        roll = Session["roleid"].ToString();

                        // EscapeSql doubles single quotes so each stored code stays inside its
                        // quoted SQL literal.
                        dtT = cls.funReturnData("pdedb_lr", "rcis_uni.m_taluka_census", "taluka_code,taluka_name", "district_code = '" + EscapeSql(ct) + "'", "taluka_name asc");
                        dtV = cls.funReturnData("pdedb_lr", "rcis_uni.m_village_census", "ccode,village_name", "taluka_code='" + EscapeSql(tk) + "' and district_code = '" + EscapeSql(ct) + "'", "village_name asc");
                        ddlTaluka.Enabled = true;
                        ddlVillage.Enabled = true;

                        // Rebinding with dt replaces the items added earlier, so the restored
                        // district list, like the taluka list, has no "0" placeholder. Only the
                        // village list gets one again.
                        ddlDistrict.DataSource = dt;
                        ddlDistrict.DataTextField = "district_name";
                        ddlDistrict.DataValueField = "district_code";
                        ddlDistrict.DataBind();//For Remove the existing values 
                        ddlDistrict.ClearSelection();
                        ddlDistrict.Items.FindByValue(ct).Selected = true;
                        ddlTaluka.DataSource = dtT;
                        ddlTaluka.DataTextField = "taluka_name";
                        ddlTaluka.DataValueField = "taluka_code";
                        ddlTaluka.DataBind();//For Remove the existing values 
                        ddlTaluka.ClearSelection();
                        ddlTaluka.Items.FindByValue(tk).Selected = true;
                        ddlVillage.DataSource = dtV;
                        ddlVillage.DataTextField = "village_name";
                        ddlVillage.DataValueField = "ccode";
                        ddlVillage.DataBind();//For Remove the existing values 
                        // As in the role "4" path, the placeholder's value equals its text, and
                        // SelectedIndex > 0 tells a real village from it.
                        ddlVillage.Items.Insert(0, "---गाव निवडा---");                        
                        ddlVillage.ClearSelection();// For Remove the existing values 
                        ddlVillage.Items.FindByValue(vl).Selected = true;//for slected value
                        if (ddlVillage.SelectedIndex > 0)
                        {
                            // Passes the role, although sho_ferfar reads Session["roleid"] itself.
                            sho_ferfar(roll);
                        }

                    }
                    #endregion
                    // Runs only when nothing above threw; a failure earlier in the try skips these
                    // header labels.
                    lblUsername.Text = Convert.ToString(Session["username"]);
                    // Formatted with the current culture, which SetUICulture always sets to en-US,
                    // so the date reads as day/month/year.
                    lblDate.Text = DateTime.Now.ToString("dd/MM/yyyy");
                  
                    // The visit counters are read from application state. If either is missing,
                    // ToString throws and the outer catch skips both labels.
                    lblusertotal.Text = "Total Number of visitors: " + Application["SiteVisitedCounter"].ToString();
                    lbluser.Text = "Total Current Visitors: " + Application["NoOfVisitors"].ToString();
                }

                catch (Exception ex)
                {
                }


                // These lines sit outside the try, so the submitted-applications view is bound on
                // every first load even when the setup above failed.
                lstlbl.Text = "पुर्वी सादर केलेले अर्ज";
                lstlbl.Visible = true;
                // Records the current view. Paging and ItemDataBound use it to choose the query
                // and the columns to show.
                ViewState["dashboard"] = "S";
                BindDashboard("S");

                #endregion

            }

            // Every mutation and application button is routed to btnClicked. The number after the
            // underscore in each ID is the mutation type that splitme stores.
            btnEkrar_3.Click += new EventHandler(btnClicked);
            btnAddBoja_2.Click += new EventHandler(btnClicked);
            btnRemoveBoja_7.Click += new EventHandler(btnClicked);
            btnVras_5.Click += new EventHandler(btnClicked);
            btnMayat_25.Click += new EventHandler(btnClicked);
            btnApak_33.Click += new EventHandler(btnClicked);
            btnAkume_28.Click += new EventHandler(btnClicked);
            btnVish_55.Click += new EventHandler(btnClicked);
            btnGen_700.Click += new EventHandler(btnClicked);
            btnPersonalInfo_701.Click += new EventHandler(btnClicked);
            btnVarasKul_71.Click += new EventHandler(btnClicked);
            btnKulacheNavKamiKarne_704.Click += new EventHandler(btnClicked);
        }

        /// <summary>
        /// Doubles single quotes so a value can be embedded in a quoted SQL literal; for example,
        /// O'Hara becomes O''Hara. Null converts to an empty string. Only the filters built here
        /// pass through it.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Sets the UI culture from the argument but always sets the formatting culture to en-US,
        /// so dates and numbers format the same in both languages.
        /// </summary>
        public void SetUICulture(string Culture)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Culture);
            System.Threading.Thread.CurrentThread.CurrentCulture =
            System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            base.InitializeCulture();
        }
        //For Dynamic All Click 
        public void btnClicked(object sender, EventArgs e)
        {
            #region redirect to the selected mutation form
            // The button ID drives both the routing below and the mutation type, so renaming a
            // button in markup changes the stored muttype.
            string str = (sender as Button).ID;
            string mut_name = (sender as Button).Text;


            // Each case stores the type, stores the button caption as the mutation name and
            // redirects. Response.Redirect with one argument ends the request by throwing
            // ThreadAbortException, so the lines after it in a case do not run.
            switch (str)
            {
                case "btnEkrar_3":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_Ikrar.aspx");
                    break;
                
                case "btnAddBoja_2":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_Boja.aspx");
                    break;
              
                case "btnRemoveBoja_7":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_boja_kami_karne.aspx");
                    break;
                case "btnVras_5":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    // For this button the caption is replaced by the mutation name looked up in
                    // mhror_pde.m_mutname for the type that splitme has just stored.
                    mut_name = cls.funReturnSingleValueStr("pdedb_lr", "mhror_pde.m_mutname", "mut_name", "mut_type = '" + Convert.ToString(Session["muttype"]) + "'", "");
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_varas.aspx");
                    Session["form"] = 0;

                    break;
                case "btnDm_18":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_mrutupatra.aspx");
                    break;
                case "btnMayat_25":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    // This case writes Session["mut_name"], while the other cases write
                    // Session["mutname"].
                    Session["mut_name"] = mut_name;
                    Response.Redirect("~\\frm_maytache_nav_kmi_karne.aspx");
                    break;
                case "btnApak_33":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_apk_shere_kami_karne.aspx");
                    break;
                case "btnAkume_28":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_akumkami.aspx");
                    break;
                case "btnVish_55":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\Frm_Viswasthachi_nave_badlne.aspx");
                    break;
                case "btnRaj_34":
                    splitme(str);
                    mut_name = (sender as Button).Text;
                    Session["mutname"] = mut_name;
                    Response.Redirect("~\\frm_Viswasthachi_nave_badlne.aspx");
                    break;

            }
            #endregion
            #region redirect to the selected application form
            // Reached only for IDs that the first switch does not match, because every matched
            // case there ends the request with its redirect.
            string str1 = (sender as Button).ID;
            string mut_name_new = (sender as Button).Text;


            // The application-form buttons with suffixes 700, 701, 71 and 704 follow the same
            // pattern as the mutation buttons.
            switch (str1)
            {
                case "btnGen_700":
                    splitme(str1);
                    mut_name_new = (sender as Button).Text;
                    Session["mutname"] = mut_name_new;
                    Response.Redirect("~\\frm_GenApplication.aspx");
                    break;

                case "btnPersonalInfo_701":
                    splitme(str1);
                    mut_name_new = (sender as Button).Text;
                    Session["mutname"] = mut_name_new;
                    Response.Redirect("~\\frm_KhatedarDetails.aspx");
                    break;
                case "btnVarasKul_71":
                    splitme(str1);
                    mut_name_new = (sender as Button).Text;
                    Session["mutname"] = mut_name_new;
                    Response.Redirect("~\\frm_VarasKul.aspx");
                    break;
                case "btnKulacheNavKamiKarne_704":
                    splitme(str1);
                    mut_name_new = (sender as Button).Text;
                    Session["mutname"] = mut_name_new;
                    Response.Redirect("~\\frm_MayatKulacheNavKamiKarne.aspx");
                    break;
            }
            #endregion
          
        }
        //For Get The Mutation Type From Button ID 
        public void splitme(string str)
        {
            string ls;
            string[] vlsplit;
            int vl_no;
            ls = str;
            // For example, "btnGen_700" splits into ["btnGen", "700"] and gives 700. Only the
            // second part is used, so an ID without an underscore throws IndexOutOfRangeException,
            // and a non-numeric suffix throws FormatException.
            vlsplit = ls.Split('_');
            vl_no = Convert.ToInt32(vlsplit[1]);
            // Stored as a boxed int. Readers elsewhere convert it with Convert.ToInt32 or
            // Convert.ToString.
            Session["muttype"] = vl_no;

        }
        /// <summary>
        /// Saves the chosen district in session and reloads the talukas for it. The taluka list is
        /// cleared first, so the old entries do not remain under the new district.
        /// </summary>
        protected void ddldist_SelectedIndexChanged(object sender, EventArgs e)
        {
            dist = ddlDistrict.SelectedItem.ToString();
            dist_code = ddlDistrict.SelectedValue.ToString();
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            ddlTaluka.Items.Clear();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // Filters talukas by the selected district code, with quotes escaped, sorted by name.
            dt = cls.funReturnData("pdedb_lr", "rcis_uni.m_taluka_census", "taluka_code,taluka_name", "district_code='" + EscapeSql(ddlDistrict.SelectedValue) + "'", "taluka_name asc");
            ddlTaluka.DataSource = dt;
            ddlTaluka.DataTextField = "taluka_name";
            ddlTaluka.DataValueField = "taluka_code";
            ddlTaluka.DataBind();
            // The "0" placeholder marks the list as having no taluka chosen yet.
            ddlTaluka.Items.Insert(0, new ListItem("---तालुका निवडा---", "0"));
            ddlTaluka.Enabled = true;

        }
        /// <summary>
        /// Only copies the selection into per-request fields; nothing is saved to session here.
        /// </summary>
        protected void ddldist_TextChanged(object sender, EventArgs e)
        {
            dist = ddlDistrict.SelectedItem.ToString();
            dist_code = ddlDistrict.SelectedValue.ToString();
        }
        /// <summary>
        /// Saves the taluka in session and loads the villages that match both the selected taluka
        /// and the selected district.
        /// </summary>
        protected void ddltal_SelectedIndexChanged(object sender, EventArgs e)
        {
            tal = ddlTaluka.SelectedItem.ToString().Trim();
            tal_code = ddlTaluka.SelectedValue.ToString();
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            ddlVillage.Items.Clear();
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // Filtering on both codes matters because taluka codes are combined with the district
            // code here; the pair is what selects the villages.
            dt = cls.funReturnData("pdedb_lr", "rcis_uni.m_village_census", "ccode,village_name", "taluka_code='" + EscapeSql(ddlTaluka.SelectedValue) + "' and district_code = '" + EscapeSql(ddlDistrict.SelectedValue) + "'", "village_name asc");

            // A null or empty result leaves the village list empty and shows an error popup
            // instead.
            if (dt != null && dt.Rows.Count > 0)
            {
                ddlVillage.DataSource = dt;
                ddlVillage.DataTextField = "village_name";
                ddlVillage.DataValueField = "ccode";
                ddlVillage.DataBind();
                ddlVillage.Items.Insert(0, new ListItem("---गाव निवडा:---", "0"));
                ddlVillage.Enabled = true;
            }
            else
            {
                // The script is registered against UpdatePanel1 so that it runs after a partial
                // postback; ClientScript alone would not reach the browser in that case.
                string popUpChild;
                popUpChild = "Service Failed.कृपया पुन्हा प्रयत्न करा ";
                ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), "Popup", "ShowSuccessMesage('" + popUpChild + "');", true);

                ddlTaluka.Items.Insert(0, new ListItem("---तालुका निवडा---", "0"));                    
                ddlTaluka.DataBind();
            }
        }

        protected void ddltal_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Stores the chosen village code under both "cocde" and "v_code" together with its name,
        /// and hides the dashboard grid so the selection area is in view.
        /// </summary>
        protected void ddlvilg_SelectedIndexChanged(object sender, EventArgs e)
        {
            vilg = ddlVillage.SelectedItem.ToString();
            vilg_code = ddlVillage.SelectedValue.ToString();
            string nm = ddlVillage.SelectedValue.ToString();
            Session["cocde"] = nm;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;

            PanelDashboardGrid.Visible = false;
        }

        protected void ddlLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shows the mutation panel only for roles "1" to "4"; any other role leaves its visibility
        /// as it was.
        /// </summary>
        protected void ddlvilg_TextChanged(object sender, EventArgs e)
        {
            vilg = ddlVillage.SelectedItem.ToString();
            vilg_code = ddlVillage.SelectedValue.ToString();








            string s1 = Session["roleid"].ToString();
            switch (s1)
            {
                case "1":
                    bank.Visible = true;
                    break;

                case "2":
                    bank.Visible = true;
                    break;

                case "3":
                    bank.Visible = true;
                    break;

                case "4":
                    bank.Visible = true;
                    break;
            }

        }

        /// <summary>
        /// Shows the mutation panel for roles "1" to "4".
        /// </summary>
        public void sho_ferfar(string post)

        {
            // The argument is replaced by Session["roleid"] before the switch, so the outcome
            // depends only on the session role.
            post = Session["roleid"].ToString();

            switch (post)
            {
                case "1":

                    bank.Visible = true;

                    break;

                case "2":

                    bank.Visible = true;

                    break;

                case "3":

                    bank.Visible = true;

                    break;

                case "4":


                    bank.Visible = true;

                    break;
            }
        }

        /// <summary>
        /// Redirects straight to the form for the selected mutation type; types without a case stay
        /// on this page.
        /// </summary>
        protected void ddlferfar_SelectedIndexChanged(object sender, EventArgs e)
        {
            string mutname = ddlMutname.SelectedItem.ToString();
            // Throws FormatException when the selected value is not numeric.
            int mut_Id = Convert.ToInt32(ddlMutname.SelectedValue);
            Session["mut_name"] = mutname;
            switch (mut_Id)
            {

                case 1:
                    // Passing false lets the page finish its life cycle rather than aborting the
                    // thread. The redirect still takes effect when the response is sent.
                    Response.Redirect("Frm_samanya_arjacha_namuna.aspx", false);
                    break;

                case 4:

                    Response.Redirect("frm_AadeshVaDastavej.aspx", false);

                    break;
                case 5:
                    Response.Redirect("frm_varas.aspx", false);
                    break;
                case 7:
                    Response.Redirect("frm_boja_kami_karne.aspx", false);
                    break;

                case 18:

                    Response.Redirect("frm_mrutupatra.aspx", false);
                    break;

                case 25:

                    Response.Redirect("frm_maytache_nav_kmi_karne.aspx", false);
                    break;

                case 28:

                    Response.Redirect("frm_akumkami.aspx", false);
                    break;
                case 33:

                    Response.Redirect("frm_apk_shere_kami_karne.aspx", false);
                    break;

                case 55:

                    Response.Redirect("Frm_Viswasthachi_nave_badlne.aspx", false);
                    break;

            }
        }
        /// <summary>
        /// Records the selected mutation type as an int under Session["mut_type"], separate from
        /// the "muttype" key that splitme writes.
        /// </summary>
        protected void ddlferfar_TextChanged(object sender, EventArgs e)
        {
            string mutname = ddlMutname.SelectedItem.ToString();
            string mut_Id1 = ddlMutname.SelectedValue.ToString();
            int mut_Id = Convert.ToInt32(mut_Id1);
            Session["mut_type"] = mut_Id;
        }
        /// <summary>
        /// Saves the three selected codes under keys of their own, then redirects according to the
        /// mutation list.
        /// </summary>
        protected void btnnext_Click(object sender, EventArgs e)
        {
            // For a DropDownList, Text returns the selected item's value, so these keys hold
            // codes, not names.
            Session["district_code"] = ddlDistrict.Text;
            Session["taluka_code"] = ddlTaluka.Text;
            Session["ccode"] = ddlVillage.Text;
            Response.Redirect("frm_varas.aspx", false);

            Response.Redirect("frm_BojaForm.aspx", false);
            Response.Redirect("frm_bojakamikarne.aspx", false);

            Response.Redirect("frm_mayatnavkmikarne.aspx", false);
            switch (ddlMutname.SelectedValue.ToString())
            {
                case "1":

                    Response.Redirect("Frm_samanya_arjacha_namuna.aspx", false);
                    break;
                case "2":

                    Response.Redirect("frm_BojaForm.aspx");
                    break;
                case "5":


                    Response.Redirect("frm_varas.aspx");

                    break;

                case "18":

                    Response.Redirect("frm_mrutupatra.aspx", false);
                    break;

                case "25":
                    Response.Redirect("frm_maytavche_nav_kami_karne.aspx", false);
                    break;

                case "28":
                    Response.Redirect("frm_akumkami.aspx", false);
                    break;

                case "33":
                    Response.Redirect("frm_apk_shere_kami_karne.aspx", false);
                    break;

                case "55":
                    Response.Redirect("Frm_Viswasthachi_nave_badlne.aspx", false);
                    break;

                // Any unmatched mutation value sends the user to the not-found page.
                default:
                    Response.Redirect("NotFound.aspx");
                    break;
            }
        }



        protected void LinkButton1_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Clears the whole session but carries forward the identity, the selected district, taluka
        /// and village, and the server flag. This way a new form starts without data left over from
        /// a previous one.
        /// </summary>
        protected void btnVras_5_Click(object sender, EventArgs e)
        {
            username = Convert.ToString(Session["username"]);
            roleid = Convert.ToString(Session["roleid"]);
            refkey = Convert.ToString(Session["refkey"]);
            encryptdiverturl = Convert.ToString(Session["encryptdiverturl"]);
            dist_code = Convert.ToString(Session["d_code"]);
            dist = Convert.ToString(Session["d_name"]);
            tal_code = Convert.ToString(Session["t_code"]);
            tal = Convert.ToString(Session["t_name"]);
            vilg_code = Convert.ToString(Session["v_code"]);
            vilg = Convert.ToString(Session["v_name"]);
            igrsrevr = Convert.ToString(Session["urlserverone"]);

            // Everything not captured above, such as cached datasets and form state, is discarded
            // here.
            Session.Clear();

            Session["username"] = username;
            Session["roleid"] = roleid;
            Session["refkey"] = refkey;
            // Rebuilds the encrypted key/value string from the restored identity values, in the
            // layout Page_Load uses.
            diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
            encryptdiverturl = encrypt.Encrypt(diverturl, true);

            Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;

            // Only this handler also sets Session["fileNo"] to null after the reset.
            Session["fileNo"] = null;

            // Session["urlserverone"] is read before the clear and written back after, so it
            // survives the reset.
            Session["urlserverone"] = igrsrevr;
        }
        protected void btnAkume_28_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets four form-data session keys to null, leaving every other key in place.
        /// </summary>
        public void ClearForm()
        {

            Session["dtSelectedNameKhataNoAll"] = null;
            Session["dt_selected_details"] = null;
            Session["dsnamesAll"] = null;
            Session["dt"] = null;


        }
        /// <summary>
        /// Performs the same session reset as btnVras_5_Click, keeping identity, location and the
        /// server flag while dropping everything else.
        /// </summary>
        protected void btnEkrar_3_Click(object sender, EventArgs e)
        {
            username = Convert.ToString(Session["username"]);
            roleid = Convert.ToString(Session["roleid"]);
            refkey = Convert.ToString(Session["refkey"]);
            encryptdiverturl = Convert.ToString(Session["encryptdiverturl"]);
            dist_code = Convert.ToString(Session["d_code"]);
            dist = Convert.ToString(Session["d_name"]);
            tal_code = Convert.ToString(Session["t_code"]);
            tal = Convert.ToString(Session["t_name"]);
            vilg_code = Convert.ToString(Session["v_code"]);
            vilg = Convert.ToString(Session["v_name"]);
            igrsrevr = Convert.ToString(Session["urlserverone"]);



            // Values that must outlive the reset have to be copied out before this line and
            // written back after it.
            Session.Clear();

            Session["username"] = username;
            Session["roleid"] = roleid;
            Session["refkey"] = refkey;

            diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
            encryptdiverturl = encrypt.Encrypt(diverturl, true);

            Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;
            Session["urlserverone"] = igrsrevr;
        }

        /// <summary>
        /// Performs the same session reset as the other mutation buttons, keeping only identity,
        /// location and Session["urlserverone"].
        /// </summary>
        protected void btnAddBoja_2_Click(object sender, EventArgs e)
        {
            username = Convert.ToString(Session["username"]);
            roleid = Convert.ToString(Session["roleid"]);
            refkey = Convert.ToString(Session["refkey"]);
            encryptdiverturl = Convert.ToString(Session["encryptdiverturl"]);
            dist_code = Convert.ToString(Session["d_code"]);
            dist = Convert.ToString(Session["d_name"]);
            tal_code = Convert.ToString(Session["t_code"]);
            tal = Convert.ToString(Session["t_name"]);
            vilg_code = Convert.ToString(Session["v_code"]);
            vilg = Convert.ToString(Session["v_name"]);
            igrsrevr = Convert.ToString(Session["urlserverone"]);

            Session.Clear();

            Session["username"] = username;
            Session["roleid"] = roleid;
            Session["refkey"] = refkey;

            diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
            encryptdiverturl = encrypt.Encrypt(diverturl, true);

            Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;
            Session["urlserverone"] = igrsrevr;
        }

        /// <summary>
        /// Writes the parts of the referrer URL into the response for inspection. When there is no
        /// referrer, UrlReferrer is null and the first line throws.
        /// </summary>
        public void GetDetailsOfurl()
        {
            Response.Write("<br/> " + HttpContext.Current.Request.UrlReferrer.Host);                      // Gets the host name
            Response.Write("<br/> " + HttpContext.Current.Request.UrlReferrer.Authority);
            Response.Write("<br/> " + HttpContext.Current.Request.UrlReferrer.Port);                    // Gets the port number
            Response.Write("<br/> " + HttpContext.Current.Request.UrlReferrer.AbsolutePath);
            Response.Write("<br/> " + HttpContext.Current.Request.ApplicationPath);
            Response.Write("<br/> " + HttpContext.Current.Request.UrlReferrer.AbsoluteUri);
            Response.Write("<br/> " + HttpContext.Current.Request.UrlReferrer.PathAndQuery);
        }
        /// <summary>
        /// Resets the session for a new general application while keeping identity and location.
        /// </summary>
        protected void btnGen_700_Click(object sender, EventArgs e)
        {
            username = Convert.ToString(Session["username"]);
            roleid = Convert.ToString(Session["roleid"]);
            refkey = Convert.ToString(Session["refkey"]);
            encryptdiverturl = Convert.ToString(Session["encryptdiverturl"]);
            dist_code = Convert.ToString(Session["d_code"]);
            dist = Convert.ToString(Session["d_name"]);
            tal_code = Convert.ToString(Session["t_code"]);
            tal = Convert.ToString(Session["t_name"]);
            vilg_code = Convert.ToString(Session["v_code"]);
            vilg = Convert.ToString(Session["v_name"]);
            igrsrevr = Convert.ToString(Session["urlserverone"]);

            // The identity keys username, roleid and refkey are restored first because
            // encryptdiverturl is rebuilt from them.
            Session.Clear();

            Session["username"] = username;
            Session["roleid"] = roleid;
            Session["refkey"] = refkey;

            diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
            encryptdiverturl = encrypt.Encrypt(diverturl, true);

            Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;
            Session["urlserverone"] = igrsrevr;
        }

        /// <summary>
        /// Performs the same session reset for the application button with suffix 71.
        /// </summary>
        protected void btnVarasKul_71_Click(object sender, EventArgs e)
        {
            username = Convert.ToString(Session["username"]);
            roleid = Convert.ToString(Session["roleid"]);
            refkey = Convert.ToString(Session["refkey"]);
            encryptdiverturl = Convert.ToString(Session["encryptdiverturl"]);
            dist_code = Convert.ToString(Session["d_code"]);
            dist = Convert.ToString(Session["d_name"]);
            tal_code = Convert.ToString(Session["t_code"]);
            tal = Convert.ToString(Session["t_name"]);
            vilg_code = Convert.ToString(Session["v_code"]);
            vilg = Convert.ToString(Session["v_name"]);
            igrsrevr = Convert.ToString(Session["urlserverone"]);

            Session.Clear();

            Session["username"] = username;
            Session["roleid"] = roleid;
            Session["refkey"] = refkey;

            diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
            encryptdiverturl = encrypt.Encrypt(diverturl, true);

            Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;
            Session["urlserverone"] = igrsrevr;
        }
        /// <summary>
        /// Performs the same session reset for the application button with suffix 704.
        /// </summary>
        protected void btnKulacheNavKamiKarne_704_Click(object sender, EventArgs e)
        {
            username = Convert.ToString(Session["username"]);
            roleid = Convert.ToString(Session["roleid"]);
            refkey = Convert.ToString(Session["refkey"]);
            encryptdiverturl = Convert.ToString(Session["encryptdiverturl"]);
            dist_code = Convert.ToString(Session["d_code"]);
            dist = Convert.ToString(Session["d_name"]);
            tal_code = Convert.ToString(Session["t_code"]);
            tal = Convert.ToString(Session["t_name"]);
            vilg_code = Convert.ToString(Session["v_code"]);
            vilg = Convert.ToString(Session["v_name"]);
            igrsrevr = Convert.ToString(Session["urlserverone"]);

            Session.Clear();

            Session["username"] = username;
            Session["roleid"] = roleid;
            Session["refkey"] = refkey;

            diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
            encryptdiverturl = encrypt.Encrypt(diverturl, true);

            Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;
            Session["urlserverone"] = igrsrevr;
        }
        /// <summary>
        /// Performs the same session reset for the application button with suffix 701.
        /// </summary>
        protected void btnPersonalInfo_701_Click(object sender, EventArgs e)
        {
            username = Convert.ToString(Session["username"]);
            roleid = Convert.ToString(Session["roleid"]);
            refkey = Convert.ToString(Session["refkey"]);
            encryptdiverturl = Convert.ToString(Session["encryptdiverturl"]);
            dist_code = Convert.ToString(Session["d_code"]);
            dist = Convert.ToString(Session["d_name"]);
            tal_code = Convert.ToString(Session["t_code"]);
            tal = Convert.ToString(Session["t_name"]);
            vilg_code = Convert.ToString(Session["v_code"]);
            vilg = Convert.ToString(Session["v_name"]);
            igrsrevr = Convert.ToString(Session["urlserverone"]);

            Session.Clear();

            Session["username"] = username;
            Session["roleid"] = roleid;
            Session["refkey"] = refkey;

            diverturl = "UserName=&" + username + "&RoleId=&" + roleid + "&ReferenceKey=&" + refkey + "&SrverName=&landrecords.example" + "&PDE_LR";
            encryptdiverturl = encrypt.Encrypt(diverturl, true);

            Session["encryptdiverturl"] = Server.UrlEncode(encryptdiverturl);
            Session["d_code"] = dist_code;
            Session["d_name"] = dist;
            Session["t_code"] = tal_code;
            Session["t_name"] = tal;
            Session["v_code"] = vilg_code;
            Session["v_name"] = vilg;
            Session["urlserverone"] = igrsrevr;
        }

        protected void lstViewDashboard_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        


        /// <summary>
        /// Handles every row command on the dashboard. Each branch first copies the row's codes and
        /// names into session from the dataset that BindDashboard saved, then acts on the command
        /// name. Several blocks can match the same command, and each matching block runs.
        /// </summary>
        protected void lstViewDashboard_ItemCommand(object sender, ListViewCommandEventArgs e)
        {
            ListViewItem item = e.Item;

            #region ListView

            lstViewDashboard.Focus();
            // Throws FormatException when a command is sent without a numeric argument.
            i = Convert.ToInt32(e.CommandArgument);
            // This is the dataset of whichever view was bound last, so rows from another view will
            // not be found by the Select calls below.
            DataSet dsSil = (DataSet)Session["dashboard"];
            // DataKeys is indexed by DisplayIndex, which is the row's position on the current
            // page, so the key matches the clicked row after paging too.
            Session["app_id"] = lstViewDashboard.DataKeys[item.DisplayIndex]["application_id"].ToString();
            #endregion

            #region E View
            // Reads the row's S/D marker to decide between opening the read-only report and
            // warning the user.
            if (e.CommandName == "ViewEntry")
            {
                if (dsSil != null)
                {
                    // The filter quotes the application id. When no row matches, the loop body
                    // does not run, and the fields and session keys keep their earlier values.
                    foreach (DataRow dr in dsSil.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        muttype = Convert.ToString(dr["mut_type"]);
                        d_code = Convert.ToString(dr["district_code"]);
                        t_code = Convert.ToString(dr["taluka_code"]);
                        v_code = Convert.ToString(dr["ccode"]);
                        rel = Convert.ToString(ViewState["dashboard"]) == "RS" ? true : false;
                        Session["d_code"] = d_code;
                        Session["t_code"] = t_code;
                        Session["v_code"] = v_code;
                        // status_SorD is the constant column that each BindDashboard query adds:
                        // 'S' for submitted, 'D' for drafts, and 'RS' or 'RATM' for the rejected
                        // views.
                        dashboardtype = Convert.ToString(dr["status_SorD"]);
                        Session["dashboardtype"] = dashboardtype;
                    }
                    // Session["form"] is 1 when a form is opened from the dashboard, as opposed to
                    // 0 from the new-application path.
                    Session["form"] = 1;
                    // The display names come from the row's template labels, not from the dataset.
                    lblAppid = ((Label)item.FindControl("lbl_applicationid")).Text;
                    Session["d_name"] = ((Label)item.FindControl("lbl_districtname")).Text;
                    Session["t_name"] = ((Label)item.FindControl("lbl_talukaname")).Text;
                    Session["v_name"] = ((Label)item.FindControl("lbl_villagename")).Text;
                    Session["mutname"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["muttype"] = muttype;

                }
                // When dsSil is null and no earlier request set Session["dashboardtype"], ToString
                // throws here.
                if (Session["dashboardtype"].ToString() == "D")
                {
                    string popUpChild = "<script type=\"text/javascript\">alert(' Incomplete फॉर्म आपणांस VIEW करता येणार नाही ');</script>";


                    ClientScript.RegisterClientScriptBlock(this.GetType(), "Alert", popUpChild);



                }
                else
                {
                    // Opens the report in a new window through a startup script, so the dashboard
                    // stays on screen.
                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "rptApplication.aspx"));

                }
            }
            #endregion
            #region E Edit
            // Submitted rows ('S') cannot be edited and get a message; any other row sets
            // Session["k"] and opens its edit form.
            if (e.CommandName == "EditEntry")
            {
                if (dsSil != null)
                {
                    foreach (DataRow dr in dsSil.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        muttype = Convert.ToString(dr["mut_type"]);
                        d_code = Convert.ToString(dr["district_code"]);
                        t_code = Convert.ToString(dr["taluka_code"]);
                        v_code = Convert.ToString(dr["ccode"]);
                        Session["d_code"] = d_code;
                        Session["t_code"] = t_code;
                        Session["v_code"] = v_code;
                        dashboardtype = Convert.ToString(dr["status_SorD"]);
                        Session["dashboardtype"] = dashboardtype;
                    }
                    Session["form"] = 1;
                    lblAppid = ((Label)item.FindControl("lbl_applicationid")).Text;
                    Session["d_name"] = ((Label)item.FindControl("lbl_districtname")).Text;
                    Session["t_name"] = ((Label)item.FindControl("lbl_talukaname")).Text;
                    Session["v_name"] = ((Label)item.FindControl("lbl_villagename")).Text;
                    Session["mutname"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["muttype"] = muttype;
                }
                // Compares the field rather than the session key. It is set only when a matching
                // row was found in this request, otherwise it is null and the edit path runs.
                if (dashboardtype == "S")
                {
                    string popUpChild;
                    popUpChild = "SUMBMIT  झालेला अर्ज आपणास एडिट करता येणार नाही ";
                    ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + popUpChild + "');", true);



                }
                else
                {
                    // Session["k"] set to 1 goes along with the edit form opened by
                    // EditwApplication.
                    Session["k"] = 1;

                    EditwApplication();

                }
            }
            #endregion
            #region Status
            // This block matches the same "EditEntry" command as the one above, so both run on one
            // click. ClientScript emits only the first script registered under a given type and
            // key, so the browser receives one popup or one window.
            if (e.CommandName == "EditEntry")
            {
                if (dsSil != null)
                {
                    foreach (DataRow dr in dsSil.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        muttype = Convert.ToString(dr["mut_type"]);
                        d_code = Convert.ToString(dr["district_code"]);
                        t_code = Convert.ToString(dr["taluka_code"]);
                        v_code = Convert.ToString(dr["ccode"]);
                        Session["d_code"] = d_code;
                        Session["t_code"] = t_code;
                        Session["v_code"] = v_code;
                        dashboardtype = Convert.ToString(dr["status_SorD"]);
                        Session["dashboardtype"] = dashboardtype;
                    }
                    Session["form"] = 1;
                    lblAppid = ((Label)item.FindControl("lbl_applicationid")).Text;
                    Session["d_name"] = ((Label)item.FindControl("lbl_districtname")).Text;
                    Session["t_name"] = ((Label)item.FindControl("lbl_talukaname")).Text;
                    Session["v_name"] = ((Label)item.FindControl("lbl_villagename")).Text;
                    Session["mutname"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["muttype"] = muttype;
                }
                if (dashboardtype == "S")
                {
                    string popUpChild;
                    popUpChild = "SUMBMIT  झालेला अर्ज आपणास एडिट करता येणार नाही ";
                    ClientScript.RegisterStartupScript(this.GetType(), "Popup", "ShowSuccessMesage('" + popUpChild + "');", true);



                }
                else
                {
                    Session["k"] = 1;

                    EditwApplication();

                }
            }
            #endregion
            #region Rectify Doc
            // Copies the row context into session, then opens the document-resubmission page in a
            // new window.
            if (e.CommandName == "EditDocs")
            {
                if (dsSil != null)
                {
                    foreach (DataRow dr in dsSil.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        muttype = Convert.ToString(dr["mut_type"]);
                        d_code = Convert.ToString(dr["district_code"]);
                        t_code = Convert.ToString(dr["taluka_code"]);
                        v_code = Convert.ToString(dr["ccode"]);
                        Session["d_code"] = d_code;
                        Session["t_code"] = t_code;
                        Session["v_code"] = v_code;
                        dashboardtype = Convert.ToString(dr["status_SorD"]);
                        Session["dashboardtype"] = dashboardtype;
                    }
                    Session["form"] = 1;
                    lblAppid = ((Label)item.FindControl("lbl_applicationid")).Text;
                    Session["d_name"] = ((Label)item.FindControl("lbl_districtname")).Text;
                    Session["t_name"] = ((Label)item.FindControl("lbl_talukaname")).Text;
                    Session["v_name"] = ((Label)item.FindControl("lbl_villagename")).Text;
                    Session["mutname"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["muttype"] = muttype;

                }

                // Unlike ViewEntry and EditEntry, this opens the page whatever the row's S/D
                // marker is.
                ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_ResubmitDocs.aspx"));
            }
            #endregion
            #region S View
            // Reads the current status of the application from the database and shows it in a
            // popup.
            if (e.CommandName == "CheckStatus")
            {
                if (dsSil != null)
                {
                    foreach (DataRow dr in dsSil.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        muttype = Convert.ToString(dr["mut_type"]);
                        d_code = Convert.ToString(dr["district_code"]);
                        t_code = Convert.ToString(dr["taluka_code"]);
                        v_code = Convert.ToString(dr["ccode"]);
                        Session["d_code"] = d_code;
                        Session["t_code"] = t_code;
                        Session["v_code"] = v_code;
                        dashboardtype = Convert.ToString(dr["status_SorD"]);
                        Session["dashboardtype"] = dashboardtype;
                    }
                    Session["form"] = 1;
                    lblAppid = ((Label)item.FindControl("lbl_applicationid")).Text;
                    Session["d_name"] = ((Label)item.FindControl("lbl_districtname")).Text;
                    Session["t_name"] = ((Label)item.FindControl("lbl_talukaname")).Text;
                    Session["v_name"] = ((Label)item.FindControl("lbl_villagename")).Text;
                    Session["mutname"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["muttype"] = muttype;

                }

                DataSet dsAppStatus = new DataSet();
                StringBuilder strQry = new StringBuilder();

                // Fetches the application's status columns by id. When no row exists, Rows[0]
                // throws, and nothing in this handler catches it.
                dsAppStatus = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "mut_name, status_code, status_msg, remarks, edit_flag, mut_no, s_date, to_char(s_date,'dd/MM/yyyy') as sdate,rej_level, rej_reason, rej_code,corr_f_remark", "application_id='" + EscapeSql(Session["app_id"]) + "'", "");

                // Rewrites status_msg in the in-memory row with a fixed label for status codes 1,
                // 6, 3 and 4. The database row itself is not updated.
                if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "1" && dsAppStatus.Tables[0].Rows[0]["remarks"].ToString().Trim() != null)
                {
                    dsAppStatus.Tables[0].Rows[0]["status_msg"] = "अर्ज प्राप्त झाला";
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "1")
                {
                    dsAppStatus.Tables[0].Rows[0]["status_msg"] = "अर्ज प्राप्त झाला";
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "6")
                {
                    dsAppStatus.Tables[0].Rows[0]["status_msg"] = "दुरुस्ती पूर्ण झाली";
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "3")
                {
                    dsAppStatus.Tables[0].Rows[0]["status_msg"] = "अर्ज नाकारण्यात आला";
                    // For a rejected application (code 3) mut_no is reset to "0" in the in-memory
                    // row.
                    dsAppStatus.Tables[0].Rows[0]["mut_no"] = "0";
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "4")
                {
                    dsAppStatus.Tables[0].Rows[0]["status_msg"] = "फेरफार तयार झाला";
                    // For code 4 the remarks are replaced by "-".
                    dsAppStatus.Tables[0].Rows[0]["remarks"] = "-";
                }

                // Values from the database are HTML-encoded because ShowPopup puts them into
                // markup.
                string status = "अर्जाची स्थिती (Staus) अर्ज क्र : - " + HttpUtility.HtmlEncode(Convert.ToString(Session["app_id"])) + " - " + HttpUtility.HtmlEncode(Convert.ToString(dsAppStatus.Tables[0].Rows[0]["mut_name"]));
                string popUpChild = string.Empty;

                // The popup body depends on the code. 3 shows corr_f_remark; 1 shows the message,
                // remarks and date; 4 shows the message, mutation number and date; 6 shows the
                // message, corr_f_remark and date. Any other code leaves the body empty.
                if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "3")
                {
                    status = "अर्ज क्र : - " + HttpUtility.HtmlEncode(Convert.ToString(Session["app_id"])) + " - " + HttpUtility.HtmlEncode(Convert.ToString(dsAppStatus.Tables[0].Rows[0]["mut_name"]));
                    popUpChild = "तलाठी शेरा  : " + HttpUtility.HtmlEncode(dsAppStatus.Tables[0].Rows[0]["corr_f_remark"].ToString());
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "1" && dsAppStatus.Tables[0].Rows[0]["remarks"].ToString().Trim() != null)
                {
                    popUpChild = "अर्ज स्थिती : " + HttpUtility.HtmlEncode(dsAppStatus.Tables[0].Rows[0]["status_msg"].ToString()) + "<br/>" + "तलाठी शेरा : " + HttpUtility.HtmlEncode(dsAppStatus.Tables[0].Rows[0]["remarks"].ToString()) + "<br/>" + "दिनांक : " + HttpUtility.HtmlEncode(dsAppStatus.Tables[0].Rows[0]["sdate"].ToString()) + "<br/>";
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "4")
                {
                    popUpChild = "अर्ज स्थिती : " + dsAppStatus.Tables[0].Rows[0]["status_msg"].ToString() + "<br/>" + "फेरफार क्रमांक : " + dsAppStatus.Tables[0].Rows[0]["mut_no"].ToString() + "<br/>" + "फेरफार दिनांक : " + dsAppStatus.Tables[0].Rows[0]["sdate"].ToString() + "<br/>";
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "1")
                {
                    popUpChild = "अर्ज स्थिती : " + dsAppStatus.Tables[0].Rows[0]["status_msg"].ToString() + "<br/>";
                }
                else if (dsAppStatus.Tables[0].Rows[0]["status_code"].ToString().Trim() == "6")
                {
                    popUpChild = "अर्ज स्थिती : " + HttpUtility.HtmlEncode(dsAppStatus.Tables[0].Rows[0]["status_msg"].ToString()) + "<br/>" + "तलाठी शेरा : " + HttpUtility.HtmlEncode(dsAppStatus.Tables[0].Rows[0]["corr_f_remark"].ToString()) + "<br/>" + "दिनांक : " + HttpUtility.HtmlEncode(dsAppStatus.Tables[0].Rows[0]["sdate"].ToString()) + "<br/>";
                }



                // JavaScriptStringEncode escapes quotes and line breaks so both texts stay inside
                // their single-quoted JavaScript arguments.
                ClientScript.RegisterStartupScript(GetType(), "Popup", "ShowPopup('" + HttpUtility.JavaScriptStringEncode(status) + "', '" + HttpUtility.JavaScriptStringEncode(popUpChild) + "');", true);

            }



            // Shows a summary of the row. For rows whose status is "Mutation_Generated" it adds
            // the live status from the mutation-status web service.
            if (e.CommandName == "cmd_status_msg")
            {
                if (dsSil != null)
                {
                    foreach (DataRow dr in dsSil.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        muttype = Convert.ToString(dr["mut_type"]);
                        d_code = Convert.ToString(dr["district_code"]);
                        t_code = Convert.ToString(dr["taluka_code"]);
                        v_code = Convert.ToString(dr["ccode"]);
                        // status_msg comes from the dashboard row. The 'S' query turns
                        // "Mutation_Generated" into a Marathi label, while the 'D' and 'RSB'
                        // queries pass the raw value through.
                        Session["status_msg"] = Convert.ToString(dr["status_msg"]);
                        Session["d_code"] = d_code;
                        Session["t_code"] = t_code;
                        Session["v_code"] = v_code;
                        dashboardtype = Convert.ToString(dr["status_SorD"]);
                        Session["dashboardtype"] = dashboardtype;
                    }
                    Session["form"] = 1;
                    lblAppid = ((Label)item.FindControl("lbl_applicationid")).Text;
                    Session["d_name"] = ((Label)item.FindControl("lbl_districtname")).Text;
                    Session["t_name"] = ((Label)item.FindControl("lbl_talukaname")).Text;
                    Session["v_name"] = ((Label)item.FindControl("lbl_villagename")).Text;
                    Session["mutname"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["muttype"] = muttype;

                }

                DataSet dsAppStatus = new DataSet();
                StringBuilder strQry = new StringBuilder();

                dsAppStatus = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "mut_name, status_code, status_msg, remarks, edit_flag, mut_no, s_date, to_char(s_date,'dd/MM/yyyy') as sdate,rej_level, rej_reason, rej_code,corr_f_remark", "application_id='" + EscapeSql(Session["app_id"]) + "'", "");
                // A null or non-numeric mut_no makes Convert.ToInt32 throw.
                mutno = Convert.ToInt32(dsAppStatus.Tables[0].Rows[0]["mut_no"]);

                string status;
                status = " " + Session["status_msg"];
                // The type name and mutation number are joined before encoding, so the whole
                // fragment is encoded in one step.
                string popUpChild = "अर्ज क्र :- " + HttpUtility.HtmlEncode(Convert.ToString(Session["app_id"])) + " ,  फेरफार प्रकार :- " + HttpUtility.HtmlEncode(Convert.ToString(dsAppStatus.Tables[0].Rows[0]["mut_name"] + " ,  फेरफार क्र :- " + mutno + " , "));

                // The popup is registered only in this branch, so any other status produces no
                // output for this command.
                if (Session["status_msg"].ToString() == "Mutation_Generated")
                {
                    DataSet ds2 = new DataSet();
                    status = HttpUtility.HtmlEncode(Convert.ToString(Session["status_msg"]));

                    #region Web sevice of PDEMath
                    MiretiaServiceMutStatus.LRASServiceSoapClient ws = new MiretiaServiceMutStatus.LRASServiceSoapClient();
                    // Sends the district, taluka and village codes from session together with the
                    // mutation number and the credentials from the appSettings keys UserID and
                    // Password. A missing key throws on ToString.
                    string mutStatus = ws.GetMutationStatus(Session["d_code"].ToString(), Session["t_code"].ToString(), Session["v_code"].ToString(), mutno, ConfigurationManager.AppSettings["UserID"].ToString(), ConfigurationManager.AppSettings["Password"].ToString());
                    string popUpChild1 = " अर्जाची स्थिती (Staus) : - " + HttpUtility.HtmlEncode(mutStatus);
                    #endregion


                    // Both the header and the body are encoded for a JavaScript string before they
                    // are placed in the ShowPopup call.
                    ClientScript.RegisterStartupScript(GetType(), "Popup", "ShowPopup('" + HttpUtility.JavaScriptStringEncode(status) + "','" + HttpUtility.JavaScriptStringEncode(popUpChild +popUpChild1) + "');", true);
                }
            }
            #endregion
            #region Print
            // Loads the application's date and owner into session, then opens the printable
            // receipt for its mutation type.
            if (e.CommandName == "PrintEntry")
            {
                if (dsSil != null)
                {
                    foreach (DataRow dr in dsSil.Tables[0].Select("application_id = '" + Convert.ToString(Session["app_id"]) + "'"))
                    {
                        muttype = Convert.ToString(dr["mut_type"]);
                        d_code = Convert.ToString(dr["district_code"]);
                        t_code = Convert.ToString(dr["taluka_code"]);
                        v_code = Convert.ToString(dr["ccode"]);
                        Session["status_msg"] = Convert.ToString(dr["status_msg"]);
                        Session["d_code"] = d_code;
                        Session["t_code"] = t_code;
                        Session["v_code"] = v_code;
                        dashboardtype = Convert.ToString(dr["status_SorD"]);
                        Session["dashboardtype"] = dashboardtype;
                        // Fixed file labels are kept in session next to the row context.
                        Session["filename1"] = "File1";
                        Session["filename2"] = "File2";
                        Session["filename3"] = "File3";
                    }
                    Session["form"] = 1;
                    // Session["k"] is set as in the edit path, and the name is stored under both
                    // "mutname" and "mut_name".
                    Session["k"] = 1;
                    lblAppid = ((Label)item.FindControl("lbl_applicationid")).Text;
                    Session["d_name"] = ((Label)item.FindControl("lbl_districtname")).Text;
                    Session["t_name"] = ((Label)item.FindControl("lbl_talukaname")).Text;
                    Session["v_name"] = ((Label)item.FindControl("lbl_villagename")).Text;
                    Session["mutname"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["mut_name"] = ((Label)item.FindControl("lbl_mutname")).Text;
                    Session["muttype"] = muttype;
                }

                DataSet dsAppStatus = new DataSet();


                dsAppStatus = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "mut_name,to_char(application_date,'dd/MM/yyyy') as application_date, username,status_code, status_msg, remarks, edit_flag, mut_no, s_date, to_char(s_date,'dd/MM/yyyy') as sdate,rej_level, rej_reason, rej_code,corr_f_remark", "application_id='" + EscapeSql(Session["app_id"]) + "'", "");
                // Throws FormatException for an id that is not numeric; Session["app_id"] comes
                // from the row's DataKeys.
                Session["applicationid"] = Convert.ToInt64(Session["app_id"]);
                Session["application_date"] = Convert.ToString(dsAppStatus.Tables[0].Rows[0]["application_date"]);
                // Overwrites the logged-in user name in session with the owner recorded on the
                // application row.
                Session["username"] = Convert.ToString(dsAppStatus.Tables[0].Rows[0]["username"]);
                Session["Preview"] = "false"; // the submitted application's report, not a draft preview left in the session
                PrintApplication();
            }
            #endregion

        }

        /// <summary>
        /// Chooses the receipt page from Session["muttype"] and opens it in a new window with the
        /// application id in the query string. A missing type converts to 0, which matches no case
        /// and produces no output.
        /// </summary>
        public void PrintApplication()
        {
            applicationid = Convert.ToInt64(Session["app_id"]);
            string mutname = Convert.ToString(Session["mutname"]);
            // Declared as an int here, so the cases compare numbers; a non-numeric session value
            // throws FormatException.
            int muttype = Convert.ToInt32(Session["muttype"]);
            switch (muttype)
            {
                case 2://Boja

                    // All the window-opening cases use the key "Receipt", so only the first script
                    // registered in a request is emitted.
                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_BojaAppln.aspx?id= " + applicationid));
                    break;

                case 3://Ikrar

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_IkrarAppln.aspx?id= " + applicationid));
                    break;

                case 4://Aadesh

                    // Type 4 redirects the current page rather than opening a new window.
                    Response.Redirect("frm_AadeshVaDastavej.aspx", false);
                    break;

                case 5://Varas

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_VarasAppln.aspx?id= " + applicationid));

                    break;

                case 7://बोजा कमी करणे

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_boja_kami_karne_rdlc.aspx?id= " + applicationid));

                    break;

                case 18://मृत्युपत्र

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_Mrutyupatra_rdlc.aspx?id= " + applicationid));

                    break;

                case 25://मयताचे नाव कमी करणे

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_MaytacheNavKamiKarne_rdlc.aspx?id= " + applicationid));



                    break;

                case 28://दावा अर्ज

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_akumkami_rdlc.aspx?id= " + applicationid));
                    break;

                case 33://कब्जेदार सदरी नाव दुरुस्ती

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_apk_shere_kami_karne_rdlc.aspx?id= " + applicationid));

                    break;
                case 39://बोजा कमी करणे

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_BojaAppln.aspx?id= " + applicationid));
                    break;

                case 55://विश्वस्ताचे नाव बदलणे

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_Viswasthachi_nave_badlne_rdlc.aspx?id= " + applicationid));

                    break;
                case 71://वारस कुल

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_VarasKulAppln.aspx?id= " + applicationid));

                    break;

                // Types 113, 115, 120 and 700 share the general application report.
                case 113:
                case 115:
                case 120:
                case 700://सामान्य अर्जाचा नमुना

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "rpt_GenAppln.aspx?id= " + applicationid));

                    break;

                case 701:

                    ClientScript.RegisterStartupScript(this.GetType(), "Receipt", string.Format("<script>window.open('{0}');</script>", "frm_khatedardetailsAppln.aspx?id= " + applicationid));

                    break;

                // Type 114 is matched but does nothing, like any type without a case.
                case 114://कुळाचे नाव कमी करणे

                    break;
            }
        }

        /// <summary>
        /// Opens the edit form for Session["muttype"] in a new window. It is reached from the
        /// EditEntry branches once a row is known not to be submitted.
        /// </summary>
        public void EditwApplication()
        {
            // A missing session value converts to 0, which matches no case, so no window opens.
            int muttype = Convert.ToInt32(Session["muttype"]);
            switch (muttype)
            {

                case 113:
                case 115:
                case 120:
                case 700://सामान्य अर्जाचा नमुना

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_GenApplication.aspx"));
                    break;

                case 1://सामाअज

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "Frm_samanya_arjacha_namuna.aspx"));
                    break;

                case 2://Boja

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_Boja.aspx"));
                    break;

                case 3://Ikrar
                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_Ikrar.aspx"));
                    break;

                case 4://Aadesh/Dastavej

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_AadeshVaDastavej.aspx"));
                    break;

                case 5://Varas

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_varas.aspx"));
                    break;

                case 7://बोजा कमी करणे
                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_boja_kami_karne.aspx"));
                    break;

                case 18://मृत्युपत्राने

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_mrutupatra.aspx"));
                    break;

                case 25://मयताचे नाव कमी करणे

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_maytache_nav_kmi_karne.aspx"));
                    break;

                case 28://दावा अर्ज

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_akumkami.aspx"));
                    break;

                case 33://कब्जेदार सदरी नाव दुरुस्ती

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_apk_shere_kami_karne.aspx"));
                    break;
                // Type 39 opens the same form as type 2.
                case 39:

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_Boja.aspx"));
                    break;
                case 55://विश्वस्ताचे नाव बदलणे

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "Frm_Viswasthachi_nave_badlne.aspx"));
                    break;

                case 71:

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_VarasKul.aspx"));
                    break;

                case 701://खातेदार सविस्तर माहिती

                    ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "frm_KhatedarDetails.aspx"));
                    break;
                // Type 114 opens nothing.
                case 114://कुळाचे नाव कमी करणे

                    break;
            }
        }

        protected void lstViewDashboard_ItemEditing(object sender, ListViewEditEventArgs e)
        {

        }

        /// <summary>
        /// The ListView keeps no data source between postbacks, so changing the page requires
        /// rebinding the current view.
        /// </summary>
        protected void lstViewDashboard_PagePropertiesChanging(object sender, PagePropertiesChangingEventArgs e)
        {
            // Looked up by the ID "DataPager1" inside the list view; when it is absent the next
            // line throws.
            DataPager pager = lstViewDashboard.FindControl("DataPager1") as DataPager;

            // Setting the page properties before the bind makes the rebind render the new page of
            // rows.
            pager.SetPageProperties(e.StartRowIndex, e.MaximumRows, false);
            if (Convert.ToString(ViewState["dashboard"]) == "S")
            {
                BindDashboard("S");
            }
            else if (Convert.ToString(ViewState["dashboard"]) == "D")
            {
                BindDashboard("D");
            }
            else if (Convert.ToString(ViewState["dashboard"]) == "RSB")
            {
                BindDashboard("RSB");
            }
            else if (Convert.ToString(ViewState["dashboard"]) == "RATM")
            {
                BindDashboard("RATM");
            }
            else
            {
                // Any unrecognised flag, including an empty ViewState, falls back to the "RS"
                // view.
                BindDashboard("RS");
            }
        }


        /// <summary>
        /// Queries the user's applications for one view, binds them and stores the dataset twice:
        /// under a flag-specific key and under Session["dashboard"], which the row commands read.
        /// The flags are "S" for all submitted, "RS" for rejected within 90 days, "RATM" for
        /// rejected after 90 days, "RSB" for resubmissions, and any other value for drafts.
        /// </summary>
        private void BindDashboard(string flag)
        {
            if (flag == "S")
            {
                // The SQL CASE maps raw status_msg values to Marathi labels and passes others
                // through unchanged. The constant 'S' column tells row commands that the row is
                // submitted.
                dsDashboard = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "application_id, to_char(application_date,'dd/MM/yyyy') as appln_date,to_char(s_date,'dd/MM/yyyy') as s_date, mut_type, mut_name, district_code, district_name, taluka_code, taluka_name, ccode, village_name, status_code, case when status_msg='Rejected' then 'त्रुटीपूर्ततेसाठी परत' when status_msg='Received' then 'अर्ज प्राप्त झाला' when status_msg='Mutation_Generated' then 'फेरफार तयार झाला' when status_msg='Correction_Completed' then 'दुरुस्ती पूर्ण झाली' when status_msg='WarasTharavNo_Generated' then 'वारस ठराव तयार झाला ' when status_msg='NamanjurC' then 'अर्ज  नामंजुर झाला ' when status_msg='ApprovedC' then 'अर्ज मंजुर झाला '  else status_msg  end as status_msg ,'S' as status_SorD", "username='" + EscapeSql(Session["username"]) + "'", "application_date DESC");
                lstViewDashboard.DataSource = dsDashboard;
                lstViewDashboard.DataBind();
                Session["S_dashboard"] = dsDashboard;
            }
            else if (flag == "RS")
            {
                // In PostgreSQL, subtracting two dates gives whole days. For example, an s_date 90
                // days ago qualifies here, while one 91 days ago goes to the "RATM" view instead.
                dsDashboard = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "application_id,username,to_char(application_date,'dd/MM/yyyy') as appln_date,to_char(s_date,'dd/MM/yyyy') as s_date, mut_type, mut_name, district_code,district_name, taluka_code, taluka_name, ccode, village_name, status_code, case when status_msg='Rejected' then 'त्रुटीपूर्ततेसाठी परत' else status_msg  end as status_msg ,'RS' as status_SorD", "username='" + EscapeSql(Session["username"]) + "' and status_msg='Rejected' and status_code='3' and ((current_date :: date - s_date :: date ) <= 90)", "application_date DESC");
                lstViewDashboard.DataSource = dsDashboard;
                lstViewDashboard.DataBind();
                Session["RS_dashboard"] = dsDashboard;
            }
            else if (flag == "RSB")
            {
                // Joins each resubmission to its original application by old_application_id and
                // takes the location columns from the original. Its constant marker column is
                // 'RS', not 'RSB'.
                dsDashboard = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application a,mhror_pde.pde_application_resubmit b", "b.application_id,b.old_application_id,a.username,to_char(b.application_date,'dd/MM/yyyy') as appln_date,to_char(b.s_date,'dd/MM/yyyy') as s_date, a.mut_type, a.mut_name, a.district_code, a.district_name, a.taluka_code, a.taluka_name, a.ccode, a.village_name, a.status_code, b.status_code, b.status_msg,'RS' as status_SorD", "a.username='" + EscapeSql(Session["username"]) + "' and a.application_id = b.old_application_id", "b.application_date DESC");
                lstViewDashboard.DataSource = dsDashboard;
                lstViewDashboard.DataBind();
                Session["RSB_dashboard"] = dsDashboard;
            }
            else if (flag == "RATM")
            {
                // Same rejected filter as "RS" but with the opposite test, more than 90 days since
                // s_date.
                dsDashboard = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application", "application_id,username,to_char(application_date,'dd/MM/yyyy') as appln_date, to_char(s_date,'dd/MM/yyyy') as s_date,mut_type, mut_name, district_code,district_name, taluka_code, taluka_name, ccode, village_name, status_code, case when status_msg='Rejected' then 'त्रुटीपूर्ततेसाठी परत' else status_msg  end as status_msg ,'RATM' as status_SorD", "username='" + EscapeSql(Session["username"]) + "' and status_msg='Rejected' and status_code='3' and ((current_date :: date - s_date :: date ) > 90)", "application_date DESC");
                lstViewDashboard.DataSource = dsDashboard;
                lstViewDashboard.DataBind();
                Session["RATM_dashboard"] = dsDashboard;
            }

            else
            {
                // Drafts come from the draft table and exclude rows whose status_msg is
                // 'Received'. Their marker 'D' blocks the ViewEntry report.
                dsDashboard = cls.funReturnDataSet("pdedb_lr", "mhror_pde.pde_application_draft", "application_id, to_char(application_date,'dd/MM/yyyy') as appln_date,to_char(s_date,'dd/MM/yyyy') as s_date, mut_type, mut_name, district_code, district_name, taluka_code, taluka_name, ccode, village_name, status_code, status_msg, 'D' as status_SorD", "username='" + EscapeSql(Session["username"]) + "' and  status_msg<>('Received') ", "application_date DESC");
                lstViewDashboard.DataSource = dsDashboard;
                lstViewDashboard.DataBind();
                Session["D_dashboard"] = dsDashboard;
            }
            // The last bound view always replaces Session["dashboard"], whatever the flag.
            Session["dashboard"] = dsDashboard;
        }

        protected void lstViewDashboard_DataBound(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs once per bound item and shows or hides columns for the current view. The header
        /// controls are found on the list view itself, the cells on each item, and e.Item.DataItem
        /// is null for items that carry no data row.
        /// </summary>
        protected void lstViewDashboard_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            // Drafts show only the edit column; the status, view and print columns and the date
            // are hidden.
            if (Convert.ToString(ViewState["dashboard"]) == "D")
            {
                // FindControl on the list view returns null when the layout lacks one of these
                // IDs, and Visible then throws.
                lstViewDashboard.FindControl("thlnkChkStatus").Visible = false;
                lstViewDashboard.FindControl("viewColl").Visible = false;
                lstViewDashboard.FindControl("editColl").Visible = true;
                lstViewDashboard.FindControl("printcoll").Visible = false;
                lstViewDashboard.FindControl("lbl_s_date1").Visible = false;

                if (e.Item.DataItem != null)
                {
                    if (e.Item.FindControl("tdlnkChkStatus") != null)
                    {
                        e.Item.FindControl("tdlnkChkStatus").Visible = false;
                    }
                    if (e.Item.FindControl("viewCell") != null)
                    {
                        e.Item.FindControl("viewCell").Visible = false;
                    }
                    if (e.Item.FindControl("thlnkChkStatus") != null)
                    {
                        e.Item.FindControl("thlnkChkStatus").Visible = false;
                    }
                    if (e.Item.FindControl("printCell") != null)
                    {
                        e.Item.FindControl("printCell").Visible = false;
                    }
                    if (e.Item.FindControl("lbl_s_date2") != null)
                    {
                        e.Item.FindControl("lbl_s_date2").Visible = false;
                    }
                    LinkButton lnkChkStatus = (LinkButton)e.Item.FindControl("lnkChkStatus");
                    LinkButton lnkView = (LinkButton)e.Item.FindControl("lnkView");
                    if (lnkChkStatus != null)
                    {
                        lnkChkStatus.Visible = false;
                    }
                    if (lnkView != null)
                    {
                        lnkView.Visible = false;
                    }

                }
            }
            else if (Convert.ToString(ViewState["dashboard"]) == "S")
            {
                lstViewDashboard.FindControl("editColl").Visible = false;
                lstViewDashboard.FindControl("lbl_s_date1").Visible = false;

                if (e.Item.DataItem != null)
                {
                    LinkButton lnkEdit = (LinkButton)e.Item.FindControl("lnkEdit");
                    if (e.Item.FindControl("tdlnkChkStatus") != null)
                    {
                        e.Item.FindControl("tdlnkChkStatus").Visible = false;
                    }
                    if (e.Item.FindControl("editCell") != null)
                    {
                        e.Item.FindControl("editCell").Visible = false;
                    }
                    if (e.Item.FindControl("lbl_s_date2") != null)
                    {
                        e.Item.FindControl("lbl_s_date2").Visible = false;
                    }
                    if (lnkEdit != null)
                    {
                        lnkEdit.Visible = false;
                    }
                }
                lstViewDashboard.FindControl("printcoll").Visible = true;
                lstViewDashboard.FindControl("thlnkChkStatus").Visible = false;
                lstViewDashboard.FindControl("viewColl").Visible = true;
            }
            else if (Convert.ToString(ViewState["dashboard"]) == "RSB")
            {
                lstViewDashboard.FindControl("editColl").Visible = false;
                lstViewDashboard.FindControl("printcoll").Visible = false;
                lstViewDashboard.FindControl("lbl_s_date1").Visible = false;

                if (e.Item.DataItem != null)
                {
                    LinkButton lnkEdit = (LinkButton)e.Item.FindControl("lnkEdit");
                    if (e.Item.FindControl("editCell") != null)
                    {
                        e.Item.FindControl("editCell").Visible = false;
                    }
                    if (lnkEdit != null)
                    {
                        lnkEdit.Visible = false;
                    }
                    if (e.Item.FindControl("printCell") != null)
                    {
                        e.Item.FindControl("printCell").Visible = false;
                    }
                    if (e.Item.FindControl("lbl_s_date2") != null)
                    {
                        e.Item.FindControl("lbl_s_date2").Visible = false;
                    }
                }
                lstViewDashboard.FindControl("thlnkChkStatus").Visible = true;
                lstViewDashboard.FindControl("viewColl").Visible = true;

            }
            else if (Convert.ToString(ViewState["dashboard"]) == "RATM")
            {
                lstViewDashboard.FindControl("editColl").Visible = false;
                lstViewDashboard.FindControl("lbl_s_date1").Visible = true;
                // Looked up on the item before the DataItem check, so it may come from a non-data
                // item, in which case it can be null.
                LinkButton lnkEdit = (LinkButton)e.Item.FindControl("lnkEdit");
                lstViewDashboard.FindControl("printcoll").Visible = false;


                if (e.Item.DataItem != null)
                {
                    if (e.Item.FindControl("editCell") != null)
                    {
                        e.Item.FindControl("editCell").Visible = false;
                    }
                    if (lnkEdit != null)
                    {
                        lnkEdit.Visible = true;
                    }
                    if (e.Item.FindControl("printCell") != null)
                    {
                        e.Item.FindControl("printCell").Visible = false;
                    }

                    if (e.Item.FindControl("lbl_s_date2") != null)
                    {
                        e.Item.FindControl("lbl_s_date2").Visible = true;
                    }
                }
                lstViewDashboard.FindControl("thlnkChkStatus").Visible = true;
                lstViewDashboard.FindControl("viewColl").Visible = true;
                lstViewDashboard.FindControl("lbl_s_date1").Visible = true;

            }

            else
            {
                // Any other view, including "RS", shows the edit, status and view columns and
                // hides print.
                lstViewDashboard.FindControl("editColl").Visible = true;
                LinkButton lnkEdit = (LinkButton)e.Item.FindControl("lnkEdit");

                lstViewDashboard.FindControl("printcoll").Visible = false;
                lstViewDashboard.FindControl("lbl_s_date1").Visible = false;

                if (e.Item.DataItem != null)
                {
                    if (e.Item.FindControl("editCell") != null)
                    {
                        e.Item.FindControl("editCell").Visible = true;
                    }
                    if (lnkEdit != null)
                    {
                        lnkEdit.Visible = true;
                    }
                    if (e.Item.FindControl("printCell") != null)
                    {
                        e.Item.FindControl("printCell").Visible = false;
                    }
                    if (e.Item.FindControl("lbl_s_date2") != null)
                    {
                        e.Item.FindControl("lbl_s_date2").Visible = false;
                    }
                }
                lstViewDashboard.FindControl("thlnkChkStatus").Visible = true;
                lstViewDashboard.FindControl("viewColl").Visible = true;
                lstViewDashboard.FindControl("editColl").Visible = true;

            }

        }

        protected void lstViewDashboard_Sorting(object sender, ListViewSortEventArgs e)
        {

        }

        /// <summary>
        /// Switches to the submitted view: shows the grid, hides the village selection and mutation
        /// panels, and binds "S".
        /// </summary>
        protected void btnShowSubmitted_Click(object sender, EventArgs e)
        {
            PanelDashboardGrid.Visible = true;
            gavpnl.Visible = false;
            lstlbl.Text = "पुर्वी सादर केलेले अर्ज";
            lstlbl.Visible = true;
            // Set before the bind so that ItemDataBound, which runs during the bind, already sees
            // the new view.
            ViewState["dashboard"] = "S";
            BindDashboard("S");
            bank.Visible = false;
        }

        /// <summary>
        /// Switches to the drafts view, bound from the draft table with flag "D".
        /// </summary>
        protected void btnShowDrafts_Click(object sender, EventArgs e)
        {
            PanelDashboardGrid.Visible = true;
            gavpnl.Visible = false;
            lstlbl.Text = "अर्जाचा मसुदा";
            lstlbl.Visible = true;
            ViewState["dashboard"] = "D";
            BindDashboard("D");
            bank.Visible = false;
        }

        /// <summary>
        /// Switches to applications rejected within the last 90 days (flag "RS").
        /// </summary>
        protected void btnShowReSubmitted_Click(object sender, EventArgs e)
        {
            PanelDashboardGrid.Visible = true;
            gavpnl.Visible = false;
            lstlbl.Text = "अर्ज दुरुस्ती";
            lstlbl.Visible = true;
            ViewState["dashboard"] = "RS";
            BindDashboard("RS");
            bank.Visible = false;
        }

        /// <summary>
        /// Switches to applications rejected more than 90 days ago (flag "RATM").
        /// </summary>
        protected void btnRejectedAfter3Month_Click(object sender, EventArgs e)
        {
            PanelDashboardGrid.Visible = true;
            gavpnl.Visible = false;
            lstlbl.Text = "व्यपगत अर्ज";
            lstlbl.Visible = true;
            ViewState["dashboard"] = "RATM";
            BindDashboard("RATM");
            bank.Visible = false;
        }

        /// <summary>
        /// Opens the user manual PDF in a new window through a startup script.
        /// </summary>
        protected void Usermnl_Click(object sender, EventArgs e)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "assets/docs/PDE_USER_MANUAL.pdf"));
            // Clears only what was buffered so far. The page renders after this handler returns,
            // so the registered script still reaches the browser.
            Response.Clear();

        }
        protected void FAQ_Click(object sender, EventArgs e)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "newWindow", string.Format("<script>window.open('{0}');</script>", "assets/docs/PDE_FAQ.pdf"));
            Response.Clear();
        }

        /// <summary>
        /// Shows the village selection panel for a new application and hides the dashboard grid.
        /// </summary>
        protected void newapln_Click(object sender, EventArgs e)
        {
            gavpnl.Visible = true;
            PanelDashboardGrid.Visible = false;

        }

        /// <summary>
        /// Leaves the site for an absolute external address; Response.Redirect with one argument
        /// ends the request here.
        /// </summary>
        protected void lgtbtn_Click(object sender, EventArgs e)
        {
            Response.Redirect("https://landrecords.example");
        }
    }
}
