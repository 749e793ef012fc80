/*
 * Looks up a VIN: the GET runs Mob_CheckVIN with the VIN and builds a Vin_Check from the first
 * row's make, model, year, message, TCN, VIN and plate.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class VIN_CheckController : ApiController
    {

        [HttpGet]
        public Vin_Check GET(string VIN_Num,string LicPlate,string TCN)
        {
            Vin_Check vin_chk = null;
            try
            {
                DC_AIMSEntities _dbContext = new DC_AIMSEntities();
                List<Mob_CheckVIN_Result> ds = _dbContext.Mob_CheckVIN(VIN_Num).ToList();
                Mob_CheckVIN_Result result = ds.FirstOrDefault();
                // A null Make_Id becomes 0. If no row comes back, result is null and this line
                // throws; the empty catch absorbs that, so the caller receives null.
                vin_chk = new Vin_Check(Convert.ToInt32((result.Make_Id == null ? (int?)0 : result.Make_Id)), result.Model_Id, result.Year, result.Message, result.TCN, result.VIN, result.LicPlateNum);
            }
            catch(Exception)
            {

            }

            return vin_chk;
        }
    }
}
