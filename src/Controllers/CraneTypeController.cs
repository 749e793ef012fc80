/*
 * Returns every crane type from a stored procedure, each paired with its description trimmed of
 * surrounding whitespace; an empty result gives an empty list, and any exception is rethrown
 * unchanged.
 */
using RalbeRen.Models;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class CraneTypeController : ApiController
    {
        // GET api/CraneType/
        [HttpGet()]
        public IEnumerable<Crane_Types> Get()
        {
            List<Crane_Types> objcarnetypelist = new List<Models.Crane_Types>();
            try
            {
                DC_AIMSEntities db = new DC_AIMSEntities();
                var data = db.FI_CraneTypes().ToList();

                foreach (var obj in data)
                    objcarnetypelist.Add(new Crane_Types(obj.Crane_Type_Id, obj.Description.ToString().Trim()));           

            }
            catch (Exception)
            {
                throw;
            }
            return objcarnetypelist;
        }
    }
}
