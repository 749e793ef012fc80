/*
 * Lists storage statuses from MOB_Select_Storage_Status, copying each row's id and description
 * into a StorageStatus. Exceptions are swallowed and the list built so far is returned.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Security;

namespace RalbeRen.Controllers
{
    public class StorageStatusController : ApiController
    {
        [HttpGet]
        public IEnumerable<StorageStatus> GET()
        {
            List<StorageStatus> details = new List<StorageStatus>();
            try
            {
                DC_AIMSEntities entities = new DC_AIMSEntities();

                var res = entities.MOB_Select_Storage_Status().ToList();

                if (res.Count > 0)
                {
                    foreach (MOB_Select_Storage_Status_Result result in res)
                    {
                        StorageStatus stastus = new StorageStatus();
                        stastus.Status_Id = result.Status_id;
                        stastus.Description = result.Description;
                        details.Add(stastus);
                    }
                }
                else
                {
                    // With no rows the caller gets one status with id -2 and an empty description
                    // instead of an empty list.
                    StorageStatus stastus = new StorageStatus();
                    stastus.Status_Id = -2;
                    stastus.Description = "";
                    details.Add(stastus);

                }
            }
            catch (Exception) { }
            return details;
        }
    }
}
