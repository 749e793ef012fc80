/*
 * Serves read-only release data for towed vehicles from DC_AIMSEntities stored procedures. The
 * list, detail and rate actions never return an empty collection: when a procedure yields nothing,
 * they add a placeholder whose Towing_Id is -2, so callers must test for that value rather than
 * for zero items. GETReleaseDetails combines fee rows and release details into one Release, and
 * GETRates returns the same fee rows alone. The name lookup is the only action that discards
 * errors; the others rethrow them.
 */
using RalbeRen.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.Http;

namespace RalbeRen.Controllers
{
    public class ReleaseTowsController : ApiController
    {
        /// <summary>
        /// Lists every released vehicle returned by FI_ReleasedVehicles; the catch only rethrows,
        /// so errors reach the caller unchanged.
        /// </summary>
        [HttpGet]
        public IEnumerable<Release_Tows> GET()
        {
            List<Release_Tows> LstReleaseTow = new List<Release_Tows>();

            try
            {
                DC_AIMSEntities dbCtx = new DC_AIMSEntities();
                List<ReleaseTows> ListReleaseTow = dbCtx.FI_ReleasedVehicles().ToList();

                if (ListReleaseTow.Count > 0)
                {
                    foreach (ReleaseTows g in ListReleaseTow)
                        LstReleaseTow.Add(new Release_Tows(g.Towing_Id, g.TAG, g.Make, g.Color, g.TCN, g.VIN, g.ReleaseBy, g.ReleasedDate, g.Status));
                }
                else
                {
                    // The placeholder row carries -2 as the towing id, empty strings, and No
                    // Record Found in the status position, standing for an empty result.
                    LstReleaseTow.Add(new Release_Tows(-2, "", "", "", "", "", "", "", "No Record Found"));
                }
            }
            catch (Exception) { throw; }

            return LstReleaseTow;
        }

        /// <summary>
        /// Returns a list holding exactly one Release on every path that does not throw. That entry
        /// holds real data when the details row exists, or else a -2 placeholder that still carries
        /// whatever fees were found.
        /// </summary>
        [HttpGet]
        public IEnumerable<Release> GETReleaseDetails([Required, Display(Description = "Get Towing Id", ShortName = "Get Towing Id"), DataType(System.ComponentModel.DataAnnotations.DataType.PhoneNumber, ErrorMessage = "Input type must be integer"), RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? TowingId)
        {

            List<Release> Releaseinfo = new List<Release>();
            try
            {
                Release releaseInfo = new Release();

                DC_AIMSEntities dbCtx = new DC_AIMSEntities();

                List<ReleaseFee> lstFees = new List<ReleaseFee>();
                List<Mob_Select_Rates_DC_Result> ratesDetails = dbCtx.Mob_Select_Rates_DC(TowingId).ToList();
                if (ratesDetails.Count > 0)
                {
                    foreach (Mob_Select_Rates_DC_Result g in ratesDetails)
                    {
                        ReleaseFee fees = new ReleaseFee();
                        fees.Towing_Id = g.Towing_Id;
                        fees.Description = g.Description;
                        fees.Rate = g.Rate;
                        fees.Quantity = g.Quantity;
                        fees.Amount = g.Amount;
                        fees.Tax = g.Tax;
                        fees.Total = g.Total;
                        fees.Actual_Id = g.Actual_Id;
                        fees.Waive_Amount = g.Waive_Amount;
                        fees.Exact_Amount = g.Exact_Amount;
                        fees.Waive_Category = g.Waive_Category;
                        fees.Waive_Reason = g.Waive_Reason;
                        fees.Modified_By = g.Modified_By;
                        fees.Modified_Date = g.Modified_Date;
                        fees.Charge_Id = g.Charge_Id;
                        fees.Is_Deleted = g.Is_Deleted;
                        fees.Other_WaiveReason = g.Other_WaiveReason;
                        lstFees.Add(fees);
                    }
                }
                else
                {
                    // This placeholder fee has -2 as its towing id and zeros or empty strings
                    // elsewhere, and marks that no rate rows exist.
                    lstFees.Add(new ReleaseFee()
                    {
                        Towing_Id = -2,
                        Description = "",
                        Rate = 0,
                        Quantity = "",
                        Amount = 0,
                        Tax = 0,
                        Total = 0,
                        Actual_Id = 0,
                        Waive_Amount = 0,
                        Exact_Amount = 0,
                        Waive_Category = 0,
                        Waive_Reason = "",
                        Modified_By = "",
                        Modified_Date = "",
                        Charge_Id = 0,
                        Is_Deleted = false,
                        Other_WaiveReason = "",

                    });
                }

                releaseInfo.ReleaseFeeStruct = lstFees;
                // SingleOrDefault gives null when there is no row but throws when the procedure
                // returns more than one, and that exception is rethrown to the caller.
                Mob_Select_Towing_Release_Details_Result ReleaseDetails = dbCtx.Mob_Select_Towing_Release_Details(TowingId).SingleOrDefault();

                if (ReleaseDetails != null)
                {
                    releaseInfo.Towing_Id = ReleaseDetails.Towing_Id;
                    releaseInfo.Vehicle_Type_Id = ReleaseDetails.Vehicle_Type_Id;
                    releaseInfo.Released_By = ReleaseDetails.Released_By;
                    releaseInfo.Vehicle_Released_Date = ReleaseDetails.Vehicle_Released_Date;
                    releaseInfo.Vehicle_Released_Time = ReleaseDetails.Vehicle_Released_Time;
                    releaseInfo.Released_To = ReleaseDetails.Released_To;
                    releaseInfo.Owner_First_Name = ReleaseDetails.Owner_First_Name;
                    releaseInfo.Address1 = ReleaseDetails.Address1;
                    releaseInfo.Id_num = ReleaseDetails.Id_num;
                    releaseInfo.Id_State = ReleaseDetails.Id_State;
                    releaseInfo.City_Name = ReleaseDetails.City_Name;
                    releaseInfo.Zip = ReleaseDetails.Zip;
                    releaseInfo.Release_Phone_Num = ReleaseDetails.Release_Phone_Num;
                    releaseInfo.State = ReleaseDetails.state_Code;
                    releaseInfo.PayeeType = ReleaseDetails.PayeeType;
                    releaseInfo.PayeeName = ReleaseDetails.PayeeName;
                    Releaseinfo.Add(releaseInfo);
                }

                else
                {
                    // Unlike the found branch, this branch leaves State, PayeeType and PayeeName
                    // at their default values.
                    releaseInfo.Towing_Id = -2;
                    releaseInfo.Vehicle_Type_Id = 0;
                    releaseInfo.Released_By = "";
                    releaseInfo.Vehicle_Released_Date = "";
                    releaseInfo.Vehicle_Released_Time = "";
                    releaseInfo.Released_To = "";
                    releaseInfo.Owner_First_Name = "";
                    releaseInfo.Address1 = "";
                    releaseInfo.Id_num = "";
                    releaseInfo.Id_State = 0;
                    releaseInfo.City_Name = "";
                    releaseInfo.Zip = "";
                    releaseInfo.Release_Phone_Num = "";
                    Releaseinfo.Add(releaseInfo);
                }

            }
            catch (Exception) { throw; }

            return Releaseinfo;
        }

        /// <summary>
        /// Builds the same fee list as GETReleaseDetails, with the same -2 placeholder, but keyed
        /// by the Towing parameter and without release details. Any change to the fee mapping has
        /// to be made in both places.
        /// </summary>
        [HttpGet]
        public IEnumerable<ReleaseFee> GETRates([Required, Display(Description = "Get Towing Id", ShortName = "Get Towing Id"), DataType(System.ComponentModel.DataAnnotations.DataType.PhoneNumber, ErrorMessage = "Input type must be integer"), RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? Towing)
        {

            List<ReleaseFee> lstFees = new List<ReleaseFee>();

            try
            {
                DC_AIMSEntities dbCtx = new DC_AIMSEntities();

                List<Mob_Select_Rates_DC_Result> ratesDetails = dbCtx.Mob_Select_Rates_DC(Towing).ToList();

                if (ratesDetails.Count > 0)
                {
                    foreach (Mob_Select_Rates_DC_Result g in ratesDetails)
                    {
                        ReleaseFee fees = new ReleaseFee();
                        fees.Towing_Id = g.Towing_Id;
                        fees.Description = g.Description;
                        fees.Rate = g.Rate;
                        fees.Quantity = g.Quantity;
                        fees.Amount = g.Amount;
                        fees.Tax = g.Tax;
                        fees.Total = g.Total;
                        fees.Actual_Id = g.Actual_Id;
                        fees.Waive_Amount = g.Waive_Amount;
                        fees.Exact_Amount = g.Exact_Amount;
                        fees.Waive_Category = g.Waive_Category;
                        fees.Waive_Reason = g.Waive_Reason;
                        fees.Modified_By = g.Modified_By;
                        fees.Modified_Date = g.Modified_Date;
                        fees.Charge_Id = g.Charge_Id;
                        fees.Is_Deleted = g.Is_Deleted;
                        fees.Other_WaiveReason = g.Other_WaiveReason;

                        lstFees.Add(fees);
                    }
                }
                else
                {
                    lstFees.Add(new ReleaseFee()
                    {
                        Towing_Id = -2,
                        Description = "",
                        Rate = 0,
                        Quantity = "",
                        Amount = 0,
                        Tax = 0,
                        Total = 0,
                        Actual_Id = 0,
                        Waive_Amount = 0,
                        Exact_Amount = 0,
                        Waive_Category = 0,
                        Waive_Reason = "",
                        Modified_By = "",
                        Modified_Date = "",
                        Charge_Id = 0,
                        Is_Deleted = false,
                        Other_WaiveReason = "",
                    });
                }
            }
            catch (Exception) { throw; }

            return lstFees;
        }

        /// <summary>
        /// Looks up names for a towing record and a Type value through Mob_Select_Name. Unlike the
        /// other actions, its catch discards errors, so a failure returns whatever names were
        /// already added, possibly none.
        /// </summary>
        public IEnumerable<Names> GET([Required, Display(Description = "Get Tow Details", ShortName = "Get Tow Details"), DataType(System.ComponentModel.DataAnnotations.DataType.PhoneNumber, ErrorMessage = "Input type must be integer"), RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")] int? TowingId, string Type)
        {

            List<Names> Lstname = new List<Names>();

            try
            {
                DC_AIMSEntities dbCtx = new DC_AIMSEntities();

                List<Mob_Select_Name_Result> name = dbCtx.Mob_Select_Name(TowingId, Type).ToList();

                foreach (Mob_Select_Name_Result g in name)
                    Lstname.Add(new Names(g.Name, g.Id, g.Address1, g.City, g.State, g.Zipcode, g.Notification_Date, g.Address2));

            }
            catch (Exception) { }
            return Lstname;
        }
    }
}
