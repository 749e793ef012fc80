/*
 * Saves and reads vehicle release and payment data. POST copies the request's payment lines into a
 * DataTable and sends it as a table-valued parameter to dbo.SaveReleasePayment, together with the
 * release fields, over a plain ADO.NET connection. It then makes a best-effort towing status
 * update through a second entity model. Get rebuilds the same shape from two stored procedures,
 * GetPaymentMode lists payment types as MasterData pairs, and Status1 carries a status together
 * with a receipt number.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class ReleasePaymentInfoController : ApiController
    {

        [HttpPost]
        public Status POST([Required(AllowEmptyStrings = false)] ReleasePaymentDetail ReleaseDtl)
        {

            Status retStatus;
            try
            {

                DC_AIMSEntities dbCtx = new DC_AIMSEntities();

                // Column names and their order mirror the server type TowPaymentType, because a
                // DataTable sent as a structured parameter is matched to that type's columns by
                // position. Columns are added without a type, so each holds string data.
                DataTable dt = new DataTable("TowPaymentType");
                dt.Columns.Add("TowingId");
                dt.Columns.Add("PaymentId");
                dt.Columns.Add("PaymentTypeId");
                dt.Columns.Add("Amount");
                dt.Columns.Add("CreatedBy");
                dt.Columns.Add("PayeeTypeId");
                dt.Columns.Add("PayeeId");
                dt.Columns.Add("OtherPayee");
                dt.AcceptChanges();
                List<PaymentDetail> PayStrct = new List<PaymentDetail>();
                PayStrct = ReleaseDtl.PaymentStruct;
                // A null PaymentStruct throws here and the outer catch turns it into Status 0
                // Failure; an empty list sends an empty table.
                foreach (PaymentDetail i in PayStrct)
                {
                    DataRow dr = dt.NewRow();
                    dr["TowingId"] = i.TowingId;
                    dr["PaymentId"] = i.PaymentId;
                    dr["PaymentTypeId"] = i.PaymentTypeId;
                    dr["Amount"] = i.PaymentAmount;
                    dr["CreatedBy"] = i.CreatedBy;
                    dr["PayeeTypeId"] = i.PayeeType;
                    dr["PayeeId"] = i.PayeeId;
                    dr["OtherPayee"] = i.OtherPayee;
                    dt.Rows.Add(dr);
                }
                // The save goes through the UploadConnection connection string rather than the
                // entity model, so it and the follow-up status update run on separate connections.
                string strConn = ConfigurationManager.ConnectionStrings["UploadConnection"].ConnectionString;

                using (SqlConnection conn = new SqlConnection(strConn))
                {
                    conn.Open();
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "dbo.SaveReleasePayment";
                        cmd.CommandType = CommandType.StoredProcedure;
                        // Convert.ToInt32 maps null to 0, so a missing TowingId, OwnerId or State
                        // reaches the procedure as 0.
                        cmd.Parameters.Add("@TowingId", SqlDbType.Int).Value = Convert.ToInt32(ReleaseDtl.TowingId);
                        cmd.Parameters.Add("@ReleasedBy", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedBy);
                        cmd.Parameters.Add("@ReleasedDate", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedDate);
                        cmd.Parameters.Add("@ReleaseTime", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedTime);
                        cmd.Parameters.Add("@ReleasedTo", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedTo);
                        cmd.Parameters.Add("@OwnerFirstName", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.OwnerFirstName);
                        cmd.Parameters.Add("@OwnerId", SqlDbType.Int).Value = Convert.ToInt32(ReleaseDtl.OwnerId);
                        cmd.Parameters.Add("@Address1", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.Address1);
                        cmd.Parameters.Add("@DLNumber", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.DLNumber);
                        cmd.Parameters.Add("@CityName", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.CityName);
                        cmd.Parameters.Add("@Zip", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.Zip);
                        cmd.Parameters.Add("@ReleasePhoneNum", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasePhoneNum);
                        cmd.Parameters.Add("@State", SqlDbType.Int).Value = Convert.ToInt32(ReleaseDtl.State);
                        // The signature bytes are passed on as an Image parameter exactly as
                        // received in the request.
                        cmd.Parameters.Add("@ReleaseSignature", SqlDbType.Image).Value = ReleaseDtl.ReleaseSignature;

                        SqlParameter sql = new SqlParameter();
                        sql.SqlDbType = SqlDbType.Structured;
                        sql.TypeName = "TowPaymentType";
                        sql.ParameterName = "@PaymentDetail";
                        sql.Value = dt;
                        cmd.Parameters.Add(sql);
                        cmd.Parameters.Add("@Action_taken", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ActionTaken);
                        cmd.ExecuteNonQuery();
                    }
                }

                // Success is fixed once the save has run and before the status update, so nothing
                // in the inner block can turn it into Failure.
                retStatus = new Status(1, "Success");

                try
                {
                    // Reads the vehicle's storage status and released date back and passes them to
                    // UpdateTowingStatus in the separate TOWSEntities model. Every error in this
                    // block is swallowed.
                    DC_AIMSEntities dbCtx1 = new DC_AIMSEntities();
                    MobGetVehicleDetail_Result Storagests = dbCtx1.MobGetVehicleDetail(ReleaseDtl.TowingId).FirstOrDefault();
                    if (Storagests != null)
                    {
                        TOWSEntities dbCtx2 = new TOWSEntities();
                        dbCtx2.UpdateTowingStatus(ReleaseDtl.TowingId, Storagests.Storage_Status_Id, 1, Storagests.ReleasedDate);
                    }
                }
                catch (Exception) { }
            }
            catch (Exception) { retStatus = new Status(0, "Failure"); }
            return retStatus;
        }


        /// <summary>
        /// Each pass over the detail rows overwrites the same fields, so only the last row
        /// survives; with no rows only PaymentStruct gets filled. There is no try block, so
        /// database errors reach the caller.
        /// </summary>
        public ReleasePaymentDetailGet Get(int TowingId)
        {
            DC_AIMSEntities dbCtx = new DC_AIMSEntities();
            ReleasePaymentDetailGet ReleaseDtl = new ReleasePaymentDetailGet();
            List<Mob_Select_Towing_Release_Details_Result> Details = dbCtx.Mob_Select_Towing_Release_Details(TowingId).ToList();
            foreach (Mob_Select_Towing_Release_Details_Result i in Details)
            {
                ReleaseDtl.TowingId = TowingId;
                ReleaseDtl.Address1 = i.Address1;
                ReleaseDtl.CityName = i.City_Name;
                ReleaseDtl.DLNumber = i.Id_num;
                ReleaseDtl.OwnerFirstName = i.Owner_First_Name;
                ReleaseDtl.OwnerId = Convert.ToInt32(i.Owner_Id);
                ReleaseDtl.ReleasedBy = Convert.ToString(i.Released_By);
                ReleaseDtl.ReleasedDate = i.Vehicle_Released_Date;
                ReleaseDtl.ReleasedTime = i.Vehicle_Released_Time;
                ReleaseDtl.ReleasedTo = i.Released_To;
                ReleaseDtl.ReleasePhoneNum = i.Release_Phone_Num;
                ReleaseDtl.ReleaseSignature = i.TowImage;
                ReleaseDtl.Zip = i.Zip;
                ReleaseDtl.State = Convert.ToInt32(i.Id_State);
                ReleaseDtl.ReceiptNo = i.ReceiptNo;
            }
            List<GetPaymentDetail_Result> Payment = dbCtx.GetPaymentDetail(TowingId).ToList();
            List<PaymentDetail> temp = new List<PaymentDetail>();
            foreach (GetPaymentDetail_Result j in Payment)
            {
                PaymentDetail p = new PaymentDetail();
                // Numeric nulls become 0 through Convert, so an empty Payee_Id or Amount yields 0
                // instead of failing.
                p.CreatedBy = Convert.ToInt32(j.Created_By);
                p.OtherPayee = Convert.ToString(j.Other_Payee);
                p.PayeeId = Convert.ToInt32(j.Payee_Id);
                p.PayeeType = Convert.ToInt32(j.Payee_Type);
                p.PaymentAmount = Convert.ToDouble(j.Amount);
                p.PaymentId = Convert.ToInt32(j.Payment_Id);
                p.PaymentTypeId = Convert.ToInt32(j.Payment_Type_Id);
                temp.Add(p);
            }
            ReleaseDtl.PaymentStruct = temp;
            return ReleaseDtl;
        }


        /// <summary>
        /// Maps each payment charge type to a MasterData pair of id and description. The catch only
        /// rethrows, so errors still reach the caller.
        /// </summary>
        public IEnumerable<MasterData> GetPaymentMode()
        {
            List<MasterData> PaymentDetail = new List<MasterData>();
            try
            {
                DC_AIMSEntities dbCtx = new DC_AIMSEntities();
                List<Select_Payment_Charge_Types_Result> lstPayInfo = dbCtx.Select_Payment_Charge_Types().ToList();
                foreach (Select_Payment_Charge_Types_Result i in lstPayInfo)
                {
                    PaymentDetail.Add(new MasterData(i.Payment_Type_Id, i.Payment_Desc));
                }
            }

            catch (Exception) { throw; }
            return PaymentDetail;
        }
    }

    /// <summary>
    /// Bundles a status id and a message with a receipt number, all set through the constructor and
    /// open to later assignment.
    /// </summary>
    public class Status1
    {


        public Status1(int statusId, string message, int receiptno)
        {
            StatusId = statusId;
            Message = message;
            ReceiptNo = receiptno;

        }
        public int StatusId { get; set; }
        public string Message { get; set; }

        public int ReceiptNo { get; set; }
    }
}
