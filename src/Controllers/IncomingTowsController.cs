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
using System.Data.OleDb;
using System.Data.Odbc;

namespace RalbeRen.Controllers
{
    public class IncomingTowsController : ApiController
    {
        /// <summary>
        /// Supports returning values and entity objects back to the client. These are generally json and key/value pairs.
        /// </summary>
        /// <returns>.NET Framework array that holds tow records </returns> 
        [HttpGet]
        public IEnumerable<Search_Tows> GET()
        {
            List<RalbeRen.Models.Search_Tows> tows = new List<RalbeRen.Models.Search_Tows>();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();
                // The rows are loaded into a list before they are mapped.
                List<SearchTows> datas = db.FI_IncomingTows().ToList();
                foreach (var v in datas)
                {
                    // The eighteen fields are passed by position, so their order must match the
                    // Search_Tows constructor.
                    tows.Add(new RalbeRen.Models.Search_Tows(v.Towing_Id, v.Status, v.Tow_Date, v.TAG, v.TCN, v.VIN, v.Make, v.Model, v.Color, v.Space_Id, v.Created_Date, v.WreckerName, v.Storage_Location, v.Towed_From, v.Tow_Reason, v.event_Id, v.crash_Id, v.case_Id));

                }
            }
            catch (Exception Ex)
            {

                // A bare throw keeps the original stack trace; this catch adds no handling.
                throw;
            }
            return tows;
        }
    }
}
