/*
 * Returns every row from the FI_Parts query of a new DC_AIMSEntities context, copying each row's
 * PartId and Description into a Vehicle_Parts object for the GET api/parts response.
 */
using RalbeRen.Models;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class PartsController : ApiController
    {

        // GET api/parts
        public IEnumerable<Vehicle_Parts> GET()
        {
            List<Vehicle_Parts> PartsList = new List<Vehicle_Parts>();
            DC_AIMSEntities dB = new DC_AIMSEntities();
            List<Parts> _partsdetails = dB.FI_Parts().ToList();

            // An empty query result gives an empty list, not null.
            foreach (Parts _partlist in _partsdetails)
                PartsList.Add(new Vehicle_Parts(_partlist.PartId,_partlist.Description));

            return PartsList;
        }

    }
}
