/*
 * Rate and charge endpoints, each creating its own DC_AIMSEntities context and calling a
 * stored-procedure function on it. GET lists the rates for one towing id, POST saves a list of fee
 * rows with one call per item, GETChargeType lists charge types, and DeleteRate removes one
 * release fee. POST and DeleteRate turn any exception into a Status of 0 with "Failure", while
 * GETChargeType rethrows, so its caller sees the error itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using RalbeRen.Models;

namespace RalbeRen.Controllers
{
    [RoutePrefix("Rates")]
    public class RatesController : ApiController
    {
        [HttpGet]
        public IEnumerable<Select_Rates1_Result> GET([Required]
        [Display(Description = "Get Tow Details", ShortName = "Get Tow Details")]
        [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        [RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")]
        int? TowingId)
        {
            var DB = new DC_AIMSEntities();
            var _DetailResult = DB.Select_Rates1(TowingId).ToList();
            return _DetailResult.ToList();
        }
        [HttpPost]
        public Status POST(List<RalbeRen.Models.Rates> RateDetail)
        {
            Status _result;
            // _Res keeps only the value from the last MobSaveReleaseFee call, because each pass
            // overwrites it.
            int _Res = 0;
            try
            {
                var DB = new DC_AIMSEntities();
                foreach (RalbeRen.Models.Rates _RateDetails in RateDetail)
                {
                    // Each item goes to the database in its own call, so if a later item throws,
                    // the earlier items have already been sent, yet the response is Failure.
                    _Res = DB.MobSaveReleaseFee(_RateDetails.Actual_Id, _RateDetails.Towing_Id, _RateDetails.Charge_Id,
                             _RateDetails.Modified_By, _RateDetails.Total, _RateDetails.Waive_Reason, _RateDetails.Waive_Amount, _RateDetails.Exact_Amount, _RateDetails.Admin_Fees,
                             _RateDetails.Rate, _RateDetails.Amount, _RateDetails.Tax, _RateDetails.Quantity, _RateDetails.Description, _RateDetails.Is_Deleted, _RateDetails.Other_WaiveReason);
                }
                // An empty list also reaches this point and reports Success. A null list throws in
                // the foreach and reports Failure.
                _result = new Status(1, "Success");
            }
            catch (Exception ex)
            {
                _result = new Status(0, "Failure");
            }
            return _result;
        }
        [HttpGet]
        public IEnumerable<ChargesType> GETChargeType()
        {
            List<ChargesType> _Details = new List<ChargesType>();
            try
            {
                DC_AIMSEntities DB = new DC_AIMSEntities();
                List<ChargeTypes> _Charges = DB.Select_Charge_Details(null, null).ToList();
                foreach (ChargeTypes Chargestype in _Charges)
                {
                    _Details.Add(new ChargesType
                       (
                            Chargestype.Charge_Type_Id, Chargestype.Description.Trim(), Chargestype.Tow_Fee
                       ));
                }
            }
            catch (Exception ex) { throw; }
            return _Details;
        }
        [HttpGet]
        public Status DeleteRate(int Id, int Flag)
        {
            Status _result;

            try
            {
                DC_AIMSEntities DB = new DC_AIMSEntities();

                // Only this output parameter decides the result, not the procedure's return value.
                // Convert.ToInt32 turns a null Value into 0, so a null output yields Failure, and
                // only an output of 1 counts as Success.
                ObjectParameter Val = new ObjectParameter("OutputId", typeof(int));
                int _Del = DB.MobReleaseFeeDelete(Convert.ToInt32(Id), Val);

                if (Convert.ToInt32(Val.Value) == 1)
                {
                    _result = new Status(1, "Success");
                }
                else
                {
                    _result = new Status(0, "Failure");
                }

            }
            catch (Exception ex)
            {
                _result = new Status(0, "Failure");
            }
            return _result;

        }
    }
}
