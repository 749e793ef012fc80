/*
 * Looks up a vehicle record by driving a hidden WinForms WebBrowser against the configured query
 * page, then saves the parsed result. GetOwnerDetails copies the request values into controller
 * fields and runs the browser on an STA thread. DocumentCompleted reads those fields, using the
 * counter j to tell the login-and-query form from the result page. The result is the first PRE
 * block; the get* helpers cut it into fields by fixed text markers and comma runs, and the fields
 * are saved through the entity context. If the VIN query yields no record, a second pass submits
 * the licence plate instead.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Http;
using System.Windows.Forms;
using RalbeRen.Models;

namespace RalbeRen.Controllers
{
    /// <summary>
    /// The fields carry state between the request method and the DocumentCompleted handler, which
    /// runs on the browser thread and has no other way to receive the query values.
    /// </summary>
    public class OwnerController : ApiController
    {
        /// <summary>
        /// Created anew inside each browser thread; ResponseComplete and the form-filling step read
        /// the loaded page through this field.
        /// </summary>
        public WebBrowser webBrowser1;
        /// <summary>
        /// Page-load stage counter: 0 means the next completed page is the query form, 1 means it
        /// is the result page, and 2 or more means later loads are ignored.
        /// </summary>
        public int j = 0;
        string returnmessage;
        public int sid = 0;
        /// <summary>
        /// Passed to SaveDMV and SaveDMVRequest1; the raw response is stored only when this is
        /// greater than zero.
        /// </summary>
        public int TowId = 0;
        public string Vin;
        public string Licenseplate;
        int UserId = 0;

        /// <summary>
        /// Returns the list saved by SaveDMVRequest1 with status OK, or a fixed error text with
        /// status 500 if an exception reaches this method's catch. If neither the VIN pass nor the
        /// plate pass produces a record, the body is null and the status is still OK.
        /// </summary>
        [Route("Owner/GetOwnerDetails")]
        [HttpGet]
        public HttpResponseMessage GetOwnerDetails(int TowingId, string LicensePlate, string VIN, int UsrId)
        {
            try
            {
                // The query page address comes from appSettings; the login name and password are
                // read later, inside the handler.
                string url = ConfigurationManager.AppSettings.Get("QuickVTRURL");
                TowId = TowingId;
                Vin = VIN;
                UserId = UsrId;
                // WebBrowser is an ActiveX control and needs a single-threaded apartment thread
                // with a message loop, so it runs on its own thread instead of the request thread.
                Thread t = new Thread(delegate()
                {
                    using (webBrowser1 = new WebBrowser())
                    {
                        webBrowser1.AllowNavigation = true;
                        webBrowser1.Navigate(url);

                        // The handler is attached after Navigate is called, but the page can only
                        // complete while the loop below pumps messages, so the first
                        // DocumentCompleted is still received.
                        webBrowser1.DocumentCompleted += DocumentCompleted;
                        // Application.DoEvents pumps window messages so the navigation and the
                        // DocumentCompleted events can run on this thread; the loop ends once the
                        // browser reports Complete, and then the using block disposes the control.
                        while (webBrowser1.ReadyState != WebBrowserReadyState.Complete)
                        {
                            Application.DoEvents();
                        }
                    }
                });
                // The apartment state must be set before Start; changing it afterwards throws.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                // Join blocks the request until the browser thread finishes, so lstDmvResponse is
                // final when it is checked below.
                t.Join();
                #region MyRegion
                // lstDmvResponse stays null when the first pass saved nothing. That happens when
                // the result text has no "LIC " marker, or when Vin was not 17 characters. In that
                // case the form step skipped the VIN branch, and because Licenseplate is not yet
                // set, nothing was submitted.
                if (lstDmvResponse == null)
                {
                    // Clearing Vin makes the form step fail its 17-character test, so this pass
                    // takes the licence plate branch.
                    Vin = "";
                    Licenseplate = LicensePlate;

                    // Resetting the stage counter lets the new browser treat its first loaded page
                    // as the query form again.
                    j = 0;

                    Thread t1 = new Thread(delegate()
                    {
                        using (webBrowser1 = new WebBrowser())
                        {
                            webBrowser1.AllowNavigation = true;
                            webBrowser1.Navigate(url);

                            webBrowser1.DocumentCompleted += DocumentCompleted;
                            while (webBrowser1.ReadyState != WebBrowserReadyState.Complete)
                            {
                                Application.DoEvents();
                            }
                        }
                    });
                    t1.SetApartmentState(ApartmentState.STA);
                    t1.Start();
                    t1.Join();
                }
                #endregion
                // Returns the list as set by the handler; the second pass leaves it null if its
                // result also lacks "LIC ".
                return Request.CreateResponse(HttpStatusCode.OK, lstDmvResponse);
            }
            catch
            {
                // Only exceptions raised on the request thread reach this catch; parsing failures
                // inside the helpers are already turned into empty strings.
                return Request.CreateResponse(HttpStatusCode.InternalServerError, "There was some error.");
            }
        }
        /// <summary>
        /// Set only by the handler's save step. On a controller that is created per request it
        /// starts null, which is what the fallback test relies on.
        /// </summary>
        public List<SaveDMVRequest1_Result> lstDmvResponse;
        /// <summary>
        /// Runs once per completed page load. The result-page block comes before the form block, so
        /// when the form step raises j from 0 to 1, that same call does not also parse the form
        /// page as a result.
        /// </summary>
        private void DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            DC_AIMSEntities db = new DC_AIMSEntities();
            #region Save Dmv
            // Second completed page, that is, the page loaded after the submit button was clicked.
            if (j == 1)
            {
                returnmessage = ResponseComplete();
                // The raw response text is stored whenever a tow id is given, even if it holds no
                // record and the plate fallback runs afterwards.
                if (TowId > 0)
                {
                    db.SaveDMV(returnmessage, TowId, null);
                }

                // Without "LIC " no record is parsed and lstDmvResponse keeps its current value,
                // which triggers the plate fallback on the first pass.
                if (returnmessage.IndexOf("LIC ") != -1)
                {
                    //last occurance
                    IEnumerable<int> positions = IndexOfAll(returnmessage, "LIC ");
                    // Only the last record is parsed; for a text with "LIC " at positions 10 and
                    // 250, everything from 250 onward is kept.
                    int lastoccurance = positions.Last();
                    returnmessage = returnmessage.Substring(lastoccurance).Trim();
                    #region
                    // Each extracted field is cleaned the same way: tabs, newlines and carriage
                    // returns are removed, then every pair of spaces is deleted until none is
                    // left. A run of four spaces therefore vanishes entirely, while a run of three
                    // leaves one space. Null or empty values are passed through unchanged.
                    string lp = getLicensePlate(returnmessage);
                    if (lp != "" && lp != null)
                    {
                        lp = Regex.Replace(lp, @"\t|\n|\r", "");
                        // The loop is needed because one Replace pass can leave a new pair behind.
                        // For example, five spaces become one after a single pass, and that single
                        // space stays.
                        while (lp.Contains("  "))
                        {
                            lp = lp.Replace("  ", "");
                        }
                    }
                    string vin = getVin(returnmessage);
                    if (vin != "" && vin != null)
                    {
                        vin = Regex.Replace(vin, @"\t|\n|\r", "");
                        while (vin.Contains("  "))
                        {
                            vin = vin.Replace("  ", "");
                        }
                    }
                    string regmonth = getLicenseMonth(returnmessage);
                    if (regmonth != "" && regmonth != null)
                    {
                        regmonth = Regex.Replace(regmonth, @"\t|\n|\r", "");
                        while (regmonth.Contains("  "))
                        {
                            regmonth = regmonth.Replace("  ", "");
                        }
                    }
                    string licenceyear = getLicenseYear(returnmessage);
                    if (licenceyear != "" && licenceyear != null)
                    {
                        licenceyear = Regex.Replace(licenceyear, @"\t|\n|\r", "");
                        while (licenceyear.Contains("  "))
                        {
                            licenceyear = licenceyear.Replace("  ", "");
                        }
                    }
                    string make = getMake(returnmessage);
                    if (make != "" && make != null)
                    {
                        make = Regex.Replace(make, @"\t|\n|\r", "");
                        while (make.Contains("  "))
                        {
                            make = make.Replace("  ", "");
                        }
                    }
                    string model = getModel(returnmessage);
                    if (model != "" && model != null)
                    {
                        model = Regex.Replace(model, @"\t|\n|\r", "");
                        while (model.Contains("  "))
                        {
                            model = model.Replace("  ", "");
                        }
                    }
                    string style = getStyle(returnmessage);
                    if (style != "" && style != null)
                    {
                        style = Regex.Replace(style, @"\t|\n|\r", "");
                        while (style.Contains("  "))
                        {
                            style = style.Replace("  ", "");
                        }
                    }
                    string year = getYear(returnmessage);
                    if (year != "" && year != null)
                    {
                        year = Regex.Replace(year, @"\t|\n|\r", "");
                        while (year.Contains("  "))
                        {
                            year = year.Replace("  ", "");
                        }
                    }
                    string ownername = getOwnerName(returnmessage);
                    if (ownername != "" && ownername != null)
                    {
                        ownername = Regex.Replace(ownername, @"\t|\n|\r", "");
                        while (ownername.Contains("  "))
                        {
                            ownername = ownername.Replace("  ", "");
                        }
                    }
                    string OwnerAddress1 = getOwnerAddress1(returnmessage);
                    if (OwnerAddress1 != "" && OwnerAddress1 != null)
                    {
                        OwnerAddress1 = Regex.Replace(OwnerAddress1, @"\t|\n|\r", "");
                        while (OwnerAddress1.Contains("  "))
                        {
                            OwnerAddress1 = OwnerAddress1.Replace("  ", "");
                        }
                    }
                    string ownerAddress2 = getOwnerAddress2(returnmessage);
                    if (ownerAddress2 != "" && ownerAddress2 != null)
                    {
                        ownerAddress2 = Regex.Replace(ownerAddress2, @"\t|\n|\r", "");
                        while (ownerAddress2.Contains("  "))
                        {
                            ownerAddress2 = ownerAddress2.Replace("  ", "");
                        }
                    }
                    string lienname = getLienName(returnmessage);
                    if (lienname != "" && lienname != null)
                    {
                        lienname = Regex.Replace(lienname, @"\t|\n|\r", "");
                        while (lienname.Contains("  "))
                        {
                            lienname = lienname.Replace("  ", "");
                        }
                    }
                    string lienaddress1 = getLienAddress1(returnmessage);
                    if (lienaddress1 != "" && lienaddress1 != null)
                    {
                        lienaddress1 = Regex.Replace(lienaddress1, @"\t|\n|\r", "");
                        while (lienaddress1.Contains("  "))
                        {
                            lienaddress1 = lienaddress1.Replace("  ", "");
                        }
                    }
                    string lienaddress2 = getLienAddress2(returnmessage);
                    if (lienaddress2 != "" && lienaddress2 != null)
                    {
                        lienaddress2 = Regex.Replace(lienaddress2, @"\t|\n|\r", "");
                        while (lienaddress2.Contains("  "))
                        {
                            lienaddress2 = lienaddress2.Replace("  ", "");
                        }
                    }
                    string color = getColor(returnmessage);
                    if (color != "" && color != null)
                    {
                        color = Regex.Replace(color, @"\t|\n|\r", "");
                        while (color.Contains("  "))
                        {
                            color = color.Replace("  ", "");
                        }
                    }
                    string secondownername = getSecondOwnerName(returnmessage);
                    if (secondownername != "" && secondownername != null)
                    {
                        secondownername = Regex.Replace(secondownername, @"\t|\n|\r", "");
                        while (secondownername.Contains("  "))
                        {
                            secondownername = secondownername.Replace("  ", "");
                        }
                    }
                    string sec1 = getSecondOwnerAddress1(returnmessage);
                    if (sec1 != "" && sec1 != null)
                    {
                        sec1 = Regex.Replace(sec1, @"\t|\n|\r", "");
                        while (sec1.Contains("  "))
                        {
                            sec1 = sec1.Replace("  ", "");
                        }
                    }
                    string sec2 = getSecondOwnerAddress2(returnmessage);
                    if (sec2 != "" && sec2 != null)
                    {
                        sec2 = Regex.Replace(sec2, @"\t|\n|\r", "");
                        while (sec2.Contains("  "))
                        {
                            sec2 = sec2.Replace("  ", "");
                        }
                    }
                    // getStolen returns exactly "STOLEN" or an empty string, so this comparison
                    // turns any occurrence of the word in the record into true.
                    bool isStolen = false;
                    string stolen = getStolen(returnmessage);
                    if (stolen == "STOLEN")
                    {
                        isStolen = true;

                    }
                    string response = returnmessage;
                    // Note the argument order: year comes before color and style, and response is
                    // the trimmed last record rather than the whole page text. regmonth holds the
                    // month taken from after "EXPIRES ".
                    var result = db.SaveDMVRequest1(lp, vin, regmonth, licenceyear, make, model, year, color, style, ownername,
                        OwnerAddress1, ownerAddress2, lienname, lienaddress1, lienaddress2, response, secondownername, sec1, sec2, TowId, isStolen, UserId).ToList();
                    // Setting this is what tells GetOwnerDetails that no plate fallback is needed.
                    lstDmvResponse = result;
                    #endregion
                }

                // Moves the stage to 2 so that any later page loads in this browser skip both
                // blocks.
                j = j + 1;
            }
            #endregion

            #region The First Database(VIN No)
            // First completed page: the query form is filled in and submitted.
            if (j == 0)
            {
                HtmlDocument document = webBrowser1.Document;
                HtmlElementCollection elems = document.GetElementsByTagName("input");

                string username = ConfigurationManager.AppSettings.Get("QuickVTRUserame");
                string password = ConfigurationManager.AppSettings.Get("QuickVTRPwd");
                // Inputs are matched by their exact OuterHtml as the browser renders it, so any
                // change in attribute order, quoting or case on the page stops the match. Fields
                // placed before the submit button in document order are filled before the click
                // fires.
                for (int i = 0; i < elems.Count; i++)
                {
                    // A VIN query is made only for exactly 17 characters; otherwise the plate
                    // branch is tried, and if neither applies nothing is submitted.
                    if (Vin != "" && Vin != null && Vin.Length == 17)
                    {
                        #region 
                        // The VIN box is told apart from the plate box only by its maxLength and
                        // size attributes, since both are named rec_1.
                        if (elems[i].OuterHtml == "<INPUT maxLength=17 name=rec_1>")
                        {
                            HtmlElement vinElement = elems[i];
                            vinElement.SetAttribute("Value", Vin);
                        }
                        if (elems[i].OuterHtml == "<INPUT maxLength=7 size=8 name=admin_userid>")
                        {
                            HtmlElement usernameElement = elems[i];
                            usernameElement.SetAttribute("Value", username);
                        }
                        if (elems[i].OuterHtml == "<INPUT size=8 type=password value=\"\" name=admin_passwd>")
                        {
                            HtmlElement passwordElement = elems[i];
                            passwordElement.SetAttribute("Value", password);
                        }
                        // Clicking submit starts the navigation to the result page, whose
                        // completion is handled by the j == 1 block.
                        if (elems[i].OuterHtml == "<INPUT type=submit value=\"Submit VIN Query\">")
                        {
                            HtmlElement buttonElement = elems[i];
                            buttonElement.InvokeMember("Click");
                            // This blocks the browser's own STA thread for three seconds before
                            // the remaining inputs are checked.
                            Thread.Sleep(3000);
                        }
                        #endregion
                    }
                    else if (Licenseplate != "" && Licenseplate != null)
                    {
                        #region
                        // The plate branch uses the 7-character rec_1 box and its own submit
                        // button. The login fields are filled the same way as in the VIN branch.
                        if (elems[i].OuterHtml == "<INPUT maxLength=7 size=7 name=rec_1>")
                        {
                            HtmlElement plateElement = elems[i];
                            plateElement.SetAttribute("Value", Licenseplate);
                        }
                        if (elems[i].OuterHtml == "<INPUT maxLength=7 size=8 name=admin_userid>")
                        {
                            HtmlElement usernameElement = elems[i];
                            usernameElement.SetAttribute("Value", username);
                        }
                        if (elems[i].OuterHtml == "<INPUT size=8 type=password value=\"\" name=admin_passwd>")
                        {
                            HtmlElement passwordElement = elems[i];
                            passwordElement.SetAttribute("Value", password);
                        }
                        if (elems[i].OuterHtml == "<INPUT type=submit value=\"Submit REG Query\">")
                        {
                            HtmlElement buttonElement = elems[i];
                            buttonElement.InvokeMember("Click");
                            Thread.Sleep(3000);
                        }
                        #endregion
                    }
                }
                // Raised even when no submit button matched, so a page that does not navigate
                // leaves the loop ending with nothing saved.
                j = j + 1;
            }
            #endregion
        }

        /// <summary>
        /// Returns the OuterText of the first PRE element on the page. It returns an empty string
        /// when there is none or when reading the document throws.
        /// </summary>
        private string ResponseComplete()
        {
            try
            {
                HtmlDocument doc = webBrowser1.Document;
                string returnmessage = "";
                // Only the first PRE block is read; any later ones are ignored.
                HtmlElementCollection elems = doc.GetElementsByTagName("PRE");
                if (elems.Count > 0)
                {
                    HtmlElement s = elems[0];
                    returnmessage = s.OuterText;
                }
                return returnmessage;
            }
            catch
            {
                return "";
            }
        }

        #region MyRegion

        
        /// <summary>
        /// Returns the text between "COLOR: " and "PREV", minus the character just before "PREV".
        /// For "COLOR: BLK PREV", start = 0 + 7, length = 11 − 7 − 1 = 3, giving "BLK". A negative
        /// length makes Substring throw, which yields "".
        /// </summary>
        private string getColor(string response)
        {
            try
            {
                int pFrom = response.IndexOf("COLOR: ");
                int pTo = response.IndexOf("PREV");
                pFrom += 7;
                int l = (pTo - pFrom) - 1;
                string j = response.Substring(pFrom, l);
                return j.Trim();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Takes the text starting at "LIC ", splits it on single spaces and returns the part of
        /// the third token before '/'. For "LIC ABC123 MM/YYYY …" the result is "MM". Any
        /// out-of-range index returns "".
        /// </summary>
        private string getRegMonth(string response)
        {
            try
            {
                int pFrom = response.IndexOf("LIC ");
                int pTo = response.IndexOf("OLD ");
                // The length passed here is the "OLD " position plus 3, measured from the start of
                // the whole string, not from the "LIC " position.
                string l = response.Substring(pFrom, (pTo + 3));
                string[] j = l.Split(' ');
                string[] p = j[2].ToString().Split('/');
                string month = p[0];

                return month;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the first space-delimited token after "LIC ", taken from the text that ends one
        /// character before "OLD ". For "LIC ABC123 EXPIRES MM/YYYY OLD ", the window is "ABC123
        /// EXPIRES MM/YYYY" and the result is "ABC123". If there is no space, Substring gets −1 and
        /// "" is returned.
        /// </summary>
        private string getLicensePlate(string response)
        {
            try
            {

                int pFrom = response.IndexOf("LIC ");
                int pTo = response.IndexOf("OLD ");
                // Adds 4 to skip the "LIC " marker itself.
                pFrom = pFrom + 4;
                int l = (pTo - pFrom) - 1;
                string j = response.Substring(pFrom, l);
                int pFrom1 = j.IndexOf(' ');
                return j.Substring(0, pFrom1);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Uses the same window as getLicensePlate and returns the four characters after the first
        /// '/'. For "… MM/YYYY OLD " that is "YYYY". It returns "" if fewer than four characters
        /// follow.
        /// </summary>
        private string getLicenseYear(string response)
        {
            try
            {
                int pFrom = response.IndexOf("LIC ");
                int pTo = response.IndexOf("OLD ");
                pFrom = pFrom + 4;
                int l = (pTo - pFrom) - 1;
                string j = response.Substring(pFrom, l);
                int pFrom1 = j.IndexOf('/');
                // If there is no '/', IndexOf gives −1, so this reads the first four characters of
                // the window instead of failing.
                return j.Substring(pFrom1 + 1, 4);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the text between "EXPIRES " and the first '/' after it, within the span that
        /// ends at "OLD ". For "EXPIRES MM/YYYY OLD " the result is "MM".
        /// </summary>
        private string getLicenseMonth(string response)
        {
            try
            {
                int pFrom = response.IndexOf("EXPIRES ");
                int pTo = response.IndexOf("OLD ");
                int l = pTo - pFrom;
                string j = response.Substring(pFrom, l);

                // Searching again inside the cut span gives 0, so pFrom1 becomes 8 and starts
                // right after "EXPIRES ".
                int pFrom1 = j.IndexOf("EXPIRES ");
                pFrom1 += 8;
                int pTo1 = j.IndexOf("/");
                int l1 = pTo1 - pFrom1;
                string j1 = j.Substring(pFrom1, l1);
                return j1;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the four characters right after "YR:", or "" when the marker is absent or fewer
        /// than four characters follow it. Spaces are kept, and the caller's cleanup handles them.
        /// </summary>
        private string getYear(string response)
        {
            try
            {

                int pFrom = response.IndexOf("YR:");
                if (pFrom < 0) return "";
                // The width is fixed, so a longer value is cut off and a shorter one picks up the
                // characters that follow it.
                return response.Substring(pFrom + 3, 4);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Like getYear: four characters after "MAK:", with the width fixed regardless of the
        /// actual value.
        /// </summary>
        private string getMake(string response)
        {
            try
            {

                int pFrom = response.IndexOf("MAK:");
                if (pFrom < 0) return "";
                return response.Substring(pFrom + 4, 4);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Three characters after "MODL:", or "" if the marker is missing or too little text
        /// follows it.
        /// </summary>
        private string getModel(string response)
        {
            try
            {
                int pFrom = response.IndexOf("MODL:");
                if (pFrom < 0) return "";
                return response.Substring(pFrom + 5, 3);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the first space-delimited token after "STYL:". The window's length is set from
        /// the distance to the first "VEH", so it runs a few characters past that marker, but only
        /// the first token is kept.
        /// </summary>
        private string getStyle(string response)
        {
            try
            {
                int pFrom = response.IndexOf("STYL:");
                int pTo = response.IndexOf("VEH");
                int l = pTo - pFrom - 1;
                // If "VEH" comes before "STYL:" the length is negative and the method returns "".
                string j = response.Substring(pFrom + 5, l);
                int pFrom1 = j.IndexOf(' ');
                return j.Substring(0, pFrom1);
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Cuts the span from the first "VIN: " up to "COLOR" and returns the token after "VIN: "
        /// up to the next space. For "VIN: 1ABC… COLOR" the result is the text between the two. It
        /// returns "" when "COLOR" comes first or no space follows the value.
        /// </summary>
        private string getVin(string response)
        {
            try
            {
                int pfrom = response.IndexOf("VIN: ");
                int pfrom1 = response.IndexOf("BODY VIN:");
                int pTo = response.IndexOf("COLOR");
                int l = pTo - pfrom;
                // The "VIN: " search finds the first occurrence, which can also be the one inside
                // "BODY VIN: " if that appears earlier.
                string j = response.Substring(pfrom, l);
                int pFrom1 = j.IndexOf("VIN: ");
                pFrom1 += 5;
                j = j.Substring(pFrom1);
                int pfrom2 = j.IndexOf(" ");
                string vin = j.Substring(0, pfrom2);
                return vin.Trim();
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Reads the owner block that follows "OWNER" plus five spaces, up to the first ",,". If
        /// that segment contains a comma, the name is the part before the last comma; otherwise it
        /// is the whole segment. For "NAME,STREET,,CITY" the result is "NAME", and for
        /// "NAME,,STREET,,CITY" it is also "NAME".
        /// </summary>
        private string getOwnerName(string response1)
        {
            try
            {
                // The marker is ten characters long, hence the +10 below. If it is absent, IndexOf
                // gives −1 and reading starts at index 9.
                int pFrom = response1.IndexOf("OWNER     ");
                pFrom += 10;
                string p = response1.Substring(pFrom);
                int pFrom1 = p.IndexOf(",,");
                int pTo = pFrom1;
                string l = p.Substring(0, pTo);
                // LastIndexOf matters when the name part holds commas of its own: for "A,B,STREET"
                // only "A,B" is kept as the name.
                if (l.LastIndexOf(',') == -1)
                {
                    p = l;
                }
                else
                {
                    pTo = l.LastIndexOf(',');
                    p = l.Substring(0, pTo);
                }
                return p;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the first address line of the owner block. The two layouts match getOwnerName:
        /// with "NAME,STREET,,CITY" the text after the last single comma, "STREET", is used. With
        /// "NAME,,STREET,,CITY" the next ",,"-delimited field, "STREET", is used. If no second ",,"
        /// exists, "" is returned.
        /// </summary>
        private string getOwnerAddress1(string response1)
        {
            try
            {
                string ownerAddress = "";
                int pFrom = response1.IndexOf("OWNER     ");
                pFrom += 10;
                string p = response1.Substring(pFrom);
                int pFrom1 = p.IndexOf(",,");
                int pTo = pFrom1;
                string l = p.Substring(0, pTo);
                // No comma before the first ",," means the name filled that whole field, so the
                // street is the following field.
                if (l.IndexOf(',') == -1)
                {
                    string p2 = p.Substring(pFrom1 + 2);
                    int pFrom12 = p2.IndexOf(",,");
                    int pTo2 = pFrom12;
                    ownerAddress = p2.Substring(0, pTo2);
                }
                else
                {
                    int pTo2 = l.LastIndexOf(',');
                    ownerAddress = l.Substring(pTo2 + 1);
                }
                return ownerAddress;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the owner's second address line. It starts after the street field: after the
        /// first ",," for "NAME,STREET,,…" or after the second for "NAME,,STREET,,…". It ends at
        /// the first section marker found, then joins the comma parts without spaces. For "CITY
        /// ST,12345 RNWL RCP…" the result is "CITYST,12345". It returns "" when no marker is found.
        /// </summary>
        private string getOwnerAddress2(string response1)
        {
            try
            {
                int pFrom = response1.IndexOf("OWNER     ");
                pFrom += 10;
                string p = response1.Substring(pFrom);
                int pFrom1 = p.IndexOf(",,");

                int pTo = pFrom1;
                string l = p.Substring(0, pTo);
                string p2 = "";
                // The same comma test as getOwnerAddress1 picks the start, so the three owner
                // methods agree on where each field begins.
                if (l.IndexOf(',') == -1)
                {
                    pFrom1 += 2;
                    string p3 = p.Substring(pFrom1);
                    int pFrom13 = p3.IndexOf(",,");
                    pFrom13 += 2;
                    p2 = p3.Substring(pFrom13);
                }
                else
                {
                    pFrom1 += 2;
                    p2 = p.Substring(pFrom1);
                }
                // Markers are tried in a fixed priority order, not by position; a "LIEN" that
                // appears before "RNWL RCP" is ignored if "RNWL RCP" exists anywhere after this
                // point.
                int i = p2.IndexOf("RNWL RCP");
                if (i == -1)
                {
                    i = p2.IndexOf("LIEN      ");
                }
                if (i == -1)
                {
                    i = p2.IndexOf("VEHL LOC");
                }
                if (i == -1)
                {
                    i = p2.IndexOf("PLATE AGE:");
                }
                string sms = "";
                if (i != -1)
                {
                    sms = p2.Substring(0, i);
                    sms = sms.Replace("\r\n", "");
                    sms = SplitArrayTrim(sms);
                }
                return sms.Trim();

            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the name that follows "RNWL RCP" plus two spaces, up to the first comma. It
        /// returns "" when the marker is absent or no comma follows it.
        /// </summary>
        private string getSecondOwnerName(string response1)
        {
            try
            {
                string S = "";
                int jj = response1.IndexOf("RNWL RCP  ");
                if (jj != -1)
                {
                    jj += 10;
                    string p = response1.Substring(jj);
                    // Because the segment ends at the first comma, it never contains one, and the
                    // whole segment is the name.
                    int pFrom11 = p.IndexOf(",");
                    int pTo1 = pFrom11;
                    string l1 = p.Substring(0, pTo1);
                    if (l1.LastIndexOf(',') == -1)
                    {
                        p = l1;
                    }
                    else
                    {
                        pTo1 = l1.LastIndexOf(',');
                        p = l1.Substring(0, pTo1);
                    }
                    S = p;

                }
                return S;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the second owner's street. It skips the first comma and the character after it,
        /// then reads up to the next ",,". For "NAME,,STREET,,CITY" the result is "STREET". It
        /// returns "" when "RNWL RCP" is missing or no ",," follows.
        /// </summary>
        private string getSecondOwnerAddress1(string response1)
        {
            try
            {
                string ownerAddress = "";
                int jj = response1.IndexOf("RNWL RCP  ");
                if (jj != -1)
                {
                    jj += 10;

                    string p = response1.Substring(jj);
                    int pFrom1 = p.IndexOf(",");
                    int pTo = pFrom1;
                    string l = p.Substring(0, pTo);
                    if (l.IndexOf(',') == -1)
                    {
                        // Adding 2 assumes a double comma after the name. With a single comma, the
                        // first character of the street is skipped.
                        ownerAddress = p.Substring(pFrom1 + 2);
                        int pFrom12 = ownerAddress.IndexOf(",,");
                        int pTo2 = pFrom12;
                        ownerAddress = ownerAddress.Substring(0, pTo2);
                    }
                    else
                    {
                        int pTo2 = l.LastIndexOf(',');
                        ownerAddress = l.Substring(pTo2 + 1);
                    }
                }
                return ownerAddress;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the second owner's remaining address. It starts after the street field, found
        /// with the same comma test as getOwnerAddress2, and ends at the first of "LIEN", "VEHL
        /// LOC" or "PLATE AGE:" in that priority order. The pieces are then joined with commas and
        /// their spaces removed. It returns "" if "RNWL RCP" or every end marker is missing.
        /// </summary>
        private string getSecondOwnerAddress2(string response1)
        {
            try
            {
                string ownerAddress = "";
                int jj = response1.IndexOf("RNWL RCP  ");
                if (jj != -1)
                {
                    jj += 10;

                    string p = response1.Substring(jj);
                    int pFrom1 = p.IndexOf(",,");

                    int pTo = pFrom1;
                    string l = p.Substring(0, pTo);
                    string sec2 = "";
                    if (l.IndexOf(',') == -1)
                    {
                        pFrom1 += 2;
                        string sec21 = p.Substring(pFrom1);
                        int pFrom12 = sec21.IndexOf(",,");
                        pFrom12 += 2;
                        sec2 = sec21.Substring(pFrom12);
                    }
                    else
                    {
                        pFrom1 += 2;
                        sec2 = p.Substring(pFrom1);
                    }
                    // "RNWL RCP" is not a stop marker here, because this text already begins after
                    // it.
                    int i = sec2.IndexOf("LIEN      ");
                    if (i == -1)
                    {
                        i = sec2.IndexOf("VEHL LOC");
                    }
                    if (i == -1)
                    {
                        i = sec2.IndexOf("PLATE AGE:");
                    }
                    string sms = "";
                    if (i != -1)
                    {
                        sms = sec2.Substring(0, i);
                        sms = sms.Replace("\r\n", "");
                        sms = SplitArrayTrim(sms);
                    }
                    ownerAddress = sms.Trim();
                }
                return ownerAddress;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the text from 21 characters past the start of the "LIEN" marker up to the next
        /// comma. It returns null, not "", when the marker is absent, and the caller passes that
        /// null on to SaveDMVRequest1.
        /// </summary>
        private string getLienName(string response1)
        {
            try
            {
                int l1 = response1.IndexOf("LIEN      ");
                string lein = null;
                if (l1 != -1)
                {
                    // The offset skips the ten-character marker plus eleven further characters
                    // before the name starts.
                    l1 += 21;
                    string lien = response1.Substring(l1);
                    int pFrom11 = lien.IndexOf(",");
                    int pTo11 = pFrom11;
                    lein = lien.Substring(0, pTo11);
                }
                // Null from this method skips the caller's cleanup step, because that step tests
                // for both null and "".
                return lein;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the lien holder's street when it starts with "PO" or "P O", up to the next ",,".
        /// For "BANK,,PO BOX 1,,CITY" the result is "PO BOX 1". It returns "" when neither form is
        /// found, the match is at index 0, or no ",," follows, and null when there is no "LIEN"
        /// marker.
        /// </summary>
        private string getLienAddress1(string response1)
        {
            try
            {
                int l1 = response1.IndexOf("LIEN      ");
                string lein = null;
                if (l1 != -1)
                {
                    l1 += 21;

                    string lien = response1.Substring(l1);
                    // This is a plain substring search, so "PO" inside a longer word also matches,
                    // and the earliest occurrence wins.
                    int pFrom11 = lien.IndexOf("PO");
                    if (pFrom11 == -1)
                    {
                        pFrom11 = lien.IndexOf("P O");
                    }
                    // A match at index 0 is treated the same as no match.
                    if (pFrom11 > 0)
                    {
                        string sms = lien.Substring(pFrom11);
                        int pFrom12 = sms.IndexOf(",,");
                        int pTo12 = pFrom12;
                        if (pTo12 > 0)
                        {
                            lein = sms.Substring(0, pTo12);
                        }
                        else
                        {
                            lein = "";
                        }
                    }
                    else
                    {
                        lein = "";
                    }
                }
                return lein;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Skips two ",," runs after the lien name, then keeps the text up to "PLATE AGE:", joined
        /// and without spaces. For "BANK,,PO BOX 1,,CITY ST,12345 PLATE AGE:" the result is
        /// "CITYST,12345". It returns "" without "PLATE AGE:" and null without the "LIEN" marker.
        /// </summary>
        private string getLienAddress2(string response1)
        {
            try
            {
                int l1 = response1.IndexOf("LIEN      ");
                string lein = null;
                if (l1 != -1)
                {
                    l1 += 21;

                    string lien = response1.Substring(l1);
                    // Adding 1 instead of 2 leaves the second comma of each pair at the front.
                    // SplitArrayTrim later drops the resulting empty piece.
                    int pFrom12 = lien.IndexOf(",,");
                    pFrom12 += 1;
                    string sec2 = lien.Substring(pFrom12);
                    int pFrom13 = sec2.IndexOf(",,");
                    pFrom13 += 1;
                    string sec21 = sec2.Substring(pFrom13);
                    // Only "PLATE AGE:" ends the lien address; there are no alternative markers
                    // here.
                    int i = sec21.IndexOf("PLATE AGE:");
                    string sms = "";
                    if (i != -1)
                    {
                        sms = sec21.Substring(0, i);
                        sms = sms.Replace("\r\n", "");
                        sms = SplitArrayTrim(sms);
                    }
                    lein = sms.Trim();
                }
                return lein;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Splits on commas, drops empty pieces, removes every space inside each piece and joins
        /// the pieces with single commas. For "CITY ST , 12345,," the result is "CITYST,12345". If
        /// every piece is empty, the final Substring gets −1 and "" is returned.
        /// </summary>
        private string SplitArrayTrim(string res)
        {
            try
            {
                string[] j = res.Split(',');
                string k = "";
                for (int i = 0; i < j.Length; i++)
                {
                    if (j[i] != null && j[i] != "")
                    {
                        // Replace removes inner spaces as well, so "CITY ST" becomes "CITYST", not
                        // just trimmed.
                        k = k + j[i].Trim().Replace(" ", "") + ",";
                    }
                }
                // Drops the trailing comma added after the last kept piece.
                k = k.Substring(0, k.Length - 1);
                return k;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Reports "STOLEN" if the word appears anywhere in the record text, including inside
        /// longer words or unrelated lines; otherwise it returns "".
        /// </summary>
        private string getStolen(string response1)
        {
            try
            {

                int k = response1.IndexOf("STOLEN");
                if (k != -1)
                {
                    return "STOLEN";
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Returns the start index of each non-overlapping occurrence of matchString. For "LIC A
        /// LIC B" and "LIC " it yields 0 and 6. The query runs lazily each time it is enumerated.
        /// </summary>
        public IEnumerable<int> IndexOfAll(string sourceString, string matchString)
        {
            // Escaping makes characters such as '.' or '(' match literally instead of acting as
            // regex syntax.
            matchString = Regex.Escape(matchString);
            return from Match match in Regex.Matches(sourceString, matchString)
                   select match.Index;
        }

    }
}
