/*
 * Backs a tow-rotation screen. The GET actions each create their own DC_AIMSEntities context and
 * return the rows of one procedure: effective dates, zones, the wreckers in a rotation, or the
 * caller's page permissions. GETWreckers also reshapes its rows into GetWreckers objects.
 * SetRotation does not use the context. It calls the SetRotations procedure over ADO.NET so that
 * it can send the enabled wreckers as a table-valued parameter and read back the new rotation id.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Description;
using System.Configuration;
using log4net;
using System.Web.Mvc;


namespace RalbeRen.Controllers
{
    public class TowRotationController : ApiController
    {
        /// <summary>
        /// ZoneId is passed before WreckerType to GetEffectivedates, the reverse of this action's
        /// own parameter order, so reordering either list alone would swap the two values.
        /// </summary>
        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public List<GetEffectivedates_Result> GETEffectiveDates(int WreckerType, int ZoneId)
        {
            List<GetEffectivedates_Result> effectLst = new List<GetEffectivedates_Result>();
            DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            List<GetEffectivedates_Result> ds = _dbContext.GetEffectivedates(ZoneId, WreckerType).ToList();
            return ds;
        }

        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public List<RalbeRen.Models.GetWreckers> GETWreckers(string WreckerType, int ZoneId, int RRId, int Mode)
        {
            List<RalbeRen.Models.GetWreckers> wrerkers = new List<RalbeRen.Models.GetWreckers>();
            DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            List<WreckerRotations> ds = _dbContext.GetWreckerRotation1(WreckerType, ZoneId, RRId, Mode).ToList();
            foreach(WreckerRotations item in ds)
            {
                // Flags are converted for the client here. Status is true only when the stored
                // text is exactly "true" (case matters), EnableStatus only when it equals 1, and
                // SlNo becomes a string.
                wrerkers.Add(new RalbeRen.Models.GetWreckers
                {
                    WreckerId = item.WreckerId,
                    RotDays = item.RotDays,
                    WreckerName = item.WreckerName,
                    RotationOrder = ( (item.RotationOrder == null) ? item.RotationOrder : item.RotationOrder),
                    Id = item.Id,                    
                    SlNo = Convert.ToString(item.SlNo),
                    Status = ((item.Status == "true") ? true : false),
                    EnableStatus = ((item.EnableStatus == 1) ? true : false)
                });
            }
            return wrerkers;
        }

        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public List<GetZones_Result> GETZones()
        {
            DC_AIMSEntities _dbContext = new DC_AIMSEntities();
            List<GetZones_Result> ds = _dbContext.GetZones().ToList();
            return ds;
        }

        /// <summary>
        /// The procedure receives UserId first and PageId second, the reverse of the action's
        /// parameters.
        /// </summary>
        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public List<Select_control_data_ByRole_Result> UserPermission(int PageId, int UserId)
            {
               
                DC_AIMSEntities _dbContext = new DC_AIMSEntities();
                List<Select_control_data_ByRole_Result> ds = _dbContext.Select_control_data_ByRole(UserId, PageId).ToList();

            return ds;
        }

        /// <summary>
        /// Saves a rotation and returns the id reported by SetRotations. Zone, user, regular flag,
        /// effective date and rotation days come from the first element only, so all elements are
        /// expected to share them. A null list throws when the loop starts; an empty list throws
        /// when the first element is read, before the command runs.
        /// </summary>
        [System.Web.Http.HttpPost]
        public int SetRotation(List<RalbeRen.Models.WreckerRotation> objWreckerRot)
        {
            int RRId = 0;
            try
            {
                DC_AIMSEntities _dbContext = new DC_AIMSEntities();
                int returnVal = 0;
                System.Data.DataTable dt = new System.Data.DataTable("WreckerRotation");
                dt.Columns.Add("WreckerId");
                dt.Columns.Add("RotationOrder");
                // Only wreckers whose Status is true become rows, numbered from 1 in posted order
                // with no gaps. For example, statuses true, false, true give order 1 to the first
                // wrecker and order 2 to the third.
                int slno = 1;
                foreach (RalbeRen.Models.WreckerRotation item in objWreckerRot)
                {
                    if (item.Status)
                    {
                        System.Data.DataRow newrow = dt.NewRow();
                        newrow["WreckerId"] = item.WreckerId;
                        newrow["RotationOrder"] = slno;
                        dt.Rows.Add(newrow);
                        slno = slno + 1;
                    }
                }
                try
                {
                    string connectionString = ConfigurationManager.ConnectionStrings["UploadConnection"].ConnectionString;
                    using (SqlConnection conn = new SqlConnection(connectionString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = "dbo.SetRotations";
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
                            cmd.Parameters.Add("@ZoneId", System.Data.SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].ZoneId);
                            cmd.Parameters.Add("@UserId", System.Data.SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].UserId);
                            cmd.Parameters.Add("@IsRegular", System.Data.SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].IsRegular);
                            cmd.Parameters.Add("@EffectiveDate", System.Data.SqlDbType.DateTime).Value = Convert.ToDateTime(objWreckerRot[0].EffectiveDate);
                            cmd.Parameters.Add("@RotDays", System.Data.SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].RotDays);
                            SqlParameter sqlInt = new SqlParameter();
                            sqlInt.SqlDbType = System.Data.SqlDbType.Int;
                            sqlInt.Direction = System.Data.ParameterDirection.Output;
                            sqlInt.ParameterName = "@RRIdOut";
                            SqlParameter rows = new SqlParameter();
                            rows.SqlDbType = System.Data.SqlDbType.Structured;
                            // The DataTable goes over as a table-valued parameter of the SQL type
                            // WreckerRotation. Its columns match by position, so WreckerId must
                            // stay before RotationOrder.
                            rows.TypeName = "WreckerRotation";
                            rows.ParameterName = "@Rotations";
                            rows.Value = dt;
                            cmd.Parameters.Add(rows);
                            cmd.Parameters.Add(sqlInt);
                            cmd.ExecuteNonQuery();
                            // ADO.NET fills the output parameter only after ExecuteNonQuery
                            // completes, so it is read here; a null value maps to 0.
                            RRId = Convert.ToInt32((sqlInt.Value) == null ? 0 : sqlInt.Value);
                        }
                    }
                    returnVal = RRId;
                }
                catch (Exception ex)
                {
                    // Both catch blocks rethrow with a bare throw, so the original exception and
                    // stack trace reach Web API unchanged.
                    string str = ex.Message;
                    throw;
                }
                return returnVal;
            }
            catch(Exception)
            {
                throw;
            }
            
        }
    }
}
