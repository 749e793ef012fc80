/*
 * Lists crane operators for a role id taken from the query string. A missing id yields a one-item
 * list that describes the input failure. A present id is HTML-encoded, screened by a
 * character-class pattern and passed to a stored procedure, and each returned row is copied into a
 * Crane_Operater. Outcomes travel inside the list itself, and both placeholder items use -2 as
 * their id.
 */
using RalbeRen.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Text.RegularExpressions;
using System.Web.Security.AntiXss;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class CraneOperatersController : ApiController
    {
        // GET api/CraneOperaters/

        [HttpGet()]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Crane_Operater> GET([Required][Display(Description = "Get Crane Operator Details", ShortName = "Get Crane Operator Details")][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]Int32? RoleId)
        {
            List<Crane_Operater> objCraneOperatorsList = new List<Models.Crane_Operater>();

            try
            {

                if (RoleId.HasValue)
                {
                    String sanitizedText = AntiXssEncoder.HtmlEncode(Convert.ToString(RoleId), false);
                    // The encoded text of an int holds only digits and perhaps a leading minus
                    // sign, none of which are in this class; for example, RoleId 3 gives "3", no
                    // matches, and the query runs.
                    Regex checkRegex = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    MatchCollection matches = checkRegex.Matches(sanitizedText);

                    if (matches.Count == 0)
                    {

                        DC_AIMSEntities db = new DC_AIMSEntities();

                        var data = db.FI_CraneOperaters(RoleId).ToList();

                        // An empty result is replaced by a single "No Record Found" item, so this
                        // branch never returns an empty list.
                        if (data.Count > 0)
                        {
                            foreach (var obj in data)
                                objCraneOperatorsList.Add(new Crane_Operater(obj.USER_ID,
                                                                          obj.User_Full_Name,
                                                                          obj.User_First_Last_Name
                                                                          ));
                        }
                        else
                        {
                            objCraneOperatorsList.Add(new Crane_Operater(-2, "No Record Found", ""));

                        }
                    }
                }
                else
                {

                    objCraneOperatorsList.Add(new Crane_Operater(-2, "Failure: Wrong input Format.", ""));

                }

            }
            catch (Exception)
            {
                // Rethrowing keeps the original exception and stack, so failures reach the
                // framework rather than becoming a result item.
                throw;
            }
            return objCraneOperatorsList;
        }

    }
}
