/*
 * Supplies waive reasons for lookups: the GET calls Get_WaiveReason with 0 and turns each row into
 * a MasterData of id and description.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class WaiveReasonController : ApiController
    {
        [HttpGet]
        public IEnumerable<MasterData> GETWaiveReasons()
        {
            List<MasterData> waivereasons = new List<MasterData>();
            // Every exception is swallowed, so a failure returns whatever was added before it,
            // often an empty list, and never an error response.
            try
            {
                DC_AIMSEntities _dbContext = new DC_AIMSEntities();
                List<Get_WaiveReason_Result> ds = _dbContext.Get_WaiveReason(0).ToList();
                foreach (Get_WaiveReason_Result item in ds)
                {
                    waivereasons.Add(new MasterData(item.WaiveReason_Id, item.Description));
                }
            }
            catch (Exception)
            {

            }
            return waivereasons;
        }
    }
}
