/*
 * Exposes a Web API GET that lists vehicle makes: it calls FI_Make on a new DC_AIMSEntities
 * context, reads every row and maps each one to a VehicleMake built from its id and description.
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

namespace RalbeRen.Controllers
{
    public class MakeController : ApiController
    {
        [HttpGet]
        public IEnumerable<VehicleMake> GET()
        {
            List<RalbeRen.Models.VehicleMake> makeList = new List<RalbeRen.Models.VehicleMake>();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();
                List<Make> datas = db.FI_Make().ToList();
                foreach (var v in datas)
                {
                    makeList.Add(new RalbeRen.Models.VehicleMake(v.Make_Id, v.Description));
                }
            }
            catch (Exception Ex)
            {

                // The exception is rethrown unchanged, so errors reach the Web API pipeline
                // instead of producing a partial or empty list.
                throw;
            }
            return makeList;
        }
    }
}
