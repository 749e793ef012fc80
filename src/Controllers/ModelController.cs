/*
 * Exposes a Web API GET that returns the vehicle models for a make id, read through FI_Model on a
 * new DC_AIMSEntities context. Problems are not signalled by status code. Instead the action
 * returns a one-item list whose model id is -2 and whose description carries the message. That
 * happens when MakeId is missing, when the character check rejects the input, or when no models
 * are found. Any other exception propagates unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using System.Net.Http;
using RalbeRen.Models;
using System.Web.Http.Description;
using Dapper;
using System.Data.Common;
using WebMatrix.WebData;
using System.Web.Security;
using System.Web.Security.AntiXss;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RalbeRen.Controllers
{
    public class ModelController : ApiController
    {
        [HttpGet]
        [System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<VehicleModel> GET([Required][DisplayAttribute(Description = "Get Vehicle Model Details", ShortName = "Get Vehicle Model Details")][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][RegularExpressionAttribute(@"^([0-9])$", ErrorMessage = "Invalid Data")] int? MakeId)
        {
            List<RalbeRen.Models.VehicleModel> modelList = new List<RalbeRen.Models.VehicleModel>();
            try
            {
                if (MakeId != null)
                {
                    // MakeId is an int, so its text holds only digits and possibly a minus sign.
                    // None of those match the pattern's characters (letters, parentheses, @,
                    // brackets, braces, angle brackets, semicolon, ampersand), so every non-null
                    // value passes the check.
                    string StatusVal = AntiXssEncoder.HtmlEncode(Convert.ToString(MakeId), false);
                    Regex only_alNum = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection matches = only_alNum.Matches(StatusVal);
                    if (matches.Count == 0)
                    {
                        DC_AIMSEntities db = new DC_AIMSEntities();
                        List<Model> datas = db.FI_Model(MakeId).ToList();
                        if (datas.Count > 0)
                        {
                            foreach (var v in datas)
                            {
                                modelList.Add(new RalbeRen.Models.VehicleModel(v.Model_Id, v.Description));
                            }
                        }
                        else
                        {
                            // An empty query result comes back as a single -2 entry rather than an
                            // empty list.
                            modelList.Add(new RalbeRen.Models.VehicleModel(-2, "No Record Found"));
                        }
                    }
                    else
                    {
                        modelList.Add(new RalbeRen.Models.VehicleModel(-2, "Failure: Wrong input Format."));
                    }
                }
                else
                {
                    modelList.Add(new RalbeRen.Models.VehicleModel(-2, "Failure: Wrong input Format."));
                }
            }
            catch (Exception Ex)
            {

                throw;
            }
            return modelList;
        }
    }
}
