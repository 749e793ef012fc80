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
        public IEnumerable<Storage_Lots> get()
        {
            List<RalbeRen.Models.Storage_Lots> tows = new List<RalbeRen.Models.Storage_Lots>();
            DC_AIMSEntities db = new DC_AIMSEntities();
            List<StorageLot> datas = db.FI_StorageLots().ToList();
            foreach (var v in datas)
            {
                tows.Add(new RalbeRen.Models.Storage_Lots(v.Storage_Id, v.Location_Name));
            }
            return tows;
        }
    }
}
