/*
 * Serves the vehicle color list: GET runs FI_Color on a new DC_AIMSEntities context and maps each
 * row's Color_Id and Description into a VehicleColor, rethrowing any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using RalbeRen.Models;


namespace RalbeRen.Controllers
{
    public class ColorController : ApiController
    {


       
     
        [HttpGet]
        public IEnumerable<VehicleColor> GET()
        {
            
            List<VehicleColor> list = new List<VehicleColor>();
            try
            {

                DC_AIMSEntities _entities = new DC_AIMSEntities();
                // ToList reads all rows before mapping starts.
                List<Color> bs = _entities.FI_Color().ToList();
                foreach (Color b in bs)
                {
                    list.Add(new VehicleColor(
                           b.Color_Id,
                            b.Description
                    ));
                }
            }
            catch (Exception) { throw; }



            return list;
        }
    }
}
