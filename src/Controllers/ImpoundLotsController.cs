/*
 * Exposes a Web API GET that reads storage lots through FI_StorageLots on a new DC_AIMSEntities
 * context and returns each as a Storage_Lot holding its id and location name.
 */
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
    public class ImpoundLotsController : ApiController
    {
        public IEnumerable<Storage_Lot> get()
        {
            List<RalbeRen.Models.Storage_Lot> tows = new List<RalbeRen.Models.Storage_Lot>();
            DC_AIMSEntities db = new DC_AIMSEntities();
            // Every row is read before mapping, so an empty result yields an empty list.
            List<StorageLot> datas = db.FI_StorageLots().ToList();
            foreach (var v in datas)
            {
                tows.Add(new RalbeRen.Models.Storage_Lot(v.Storage_Id, v.Location_Name));
            }
            return tows;
        }
    }
}
