/*
 * Serves the tow-unit list: the GET reads the FI_Units procedure and builds a Units object from
 * each row's id, name and CAD unit. Any exception is rethrown unchanged, so callers get an error
 * rather than a partial list.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class UnitsController : ApiController
    {
        [HttpGet]
        public IEnumerable<Units> GET()
        {
            List<Units> units = new List<Units>();

            try
            {
                DC_AIMSEntities _dbContext = new DC_AIMSEntities();
                List<TowUnits> ds = _dbContext.FI_Units().ToList();
                    foreach (TowUnits item in ds)
                        units.Add(new Units(item.Unit_id, item.Unit_Name,item.CADUnit));

            }
            catch(Exception)
            {
                
                throw;
            }
            return units;
        }
        
    }
}
