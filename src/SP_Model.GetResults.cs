/*
 * Plain result shapes for summary and lookup queries, one partial class per result set, each
 * holding only auto-properties. Most values are Nullable, so a column with no value can stay null
 * rather than zero. Names and types vary between shapes that look alike: some dates are text, and
 * money totals are double in one shape and decimal in another.
 */
using System;
using System.Data.Entity.Core.Objects;

namespace RalbeRen
{
    public partial class GetAuctionedSummaryMonthWise_Result
    {
        /// <summary>
        /// The annual total sits beside the twelve month counts, and nothing in this class ties it
        /// to their sum.
        /// </summary>
        public Nullable<int> TotalAuctionedYearCount { get; set; }
        /// <summary>
        /// Month counts run from JanCount to DecCount in calendar order. Each is separately
        /// nullable, so one month can be null while others hold numbers.
        /// </summary>
        public Nullable<int> JanCount { get; set; }
        public Nullable<int> FebCount { get; set; }
        public Nullable<int> MarCount { get; set; }
        public Nullable<int> AprCount { get; set; }
        public Nullable<int> MayCount { get; set; }
        public Nullable<int> JunCount { get; set; }
        public Nullable<int> JulCount { get; set; }
        public Nullable<int> AugCount { get; set; }
        public Nullable<int> SepCount { get; set; }
        public Nullable<int> OctCount { get; set; }
        public Nullable<int> NovCount { get; set; }
        public Nullable<int> DecCount { get; set; }
    }
    public partial class GetAuctionedSummaryRecentYear_Result
    {
        /// <summary>
        /// The recent-year shapes pair five year fields, from CurrentYear back to PreviousFourYear,
        /// with five count fields in the same order.
        /// </summary>
        public Nullable<int> TotalAuctionedYearCount { get; set; }
        public Nullable<int> CurrentYear { get; set; }
        public Nullable<int> PreviousYear { get; set; }
        public Nullable<int> PreviousSecondYear { get; set; }
        public Nullable<int> PreviousThirdYear { get; set; }
        public Nullable<int> PreviousFourYear { get; set; }
        public Nullable<int> CurrentYearCount { get; set; }
        public Nullable<int> PreviousYearCount { get; set; }
        public Nullable<int> PreviousSecondYearCount { get; set; }
        public Nullable<int> PreviousThirdYearCount { get; set; }
        /// <summary>
        /// The fifth count is named PreviousFourCount, not PreviousFourYearCount. Any mapping of
        /// result columns by name depends on that exact spelling.
        /// </summary>
        public Nullable<int> PreviousFourCount { get; set; }
    }

    public partial class GetAuctionedSummaryTowReasonWise_Result
    {
        /// <summary>
        /// Each row pairs a TowReason label with its TowReasonCount and a TotalAuctionedCount
        /// value.
        /// </summary>
        public Nullable<int> TowReasonCount { get; set; }
        public string TowReason { get; set; }
        public Nullable<int> TotalAuctionedCount { get; set; }
    }
    public partial class GetAuctionFeesSummary1_Result
    {
        /// <summary>
        /// These auction amounts are double, while the fee-type summary holds Amount as decimal, so
        /// moving values between the two converts between binary and decimal number types.
        /// </summary>
        public Nullable<double> TotalAuctionAmount { get; set; }
        public Nullable<double> TotalAuctionYear { get; set; }
        public Nullable<double> TotalAuctionMonth { get; set; }
        public Nullable<double> TotalAuctionDay { get; set; }
    }

    public partial class GetCondition_Result
    {
        /// <summary>
        /// Id is a plain int, so it always holds a value, unlike the nullable summary fields.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
    }
    public partial class GetConfigDetails_Result
    {
        /// <summary>
        /// A configuration entry held as a Name and Value string pair, plus two flags that can each
        /// be true, false or null.
        /// </summary>
        public string Name { get; set; }
        public string Value { get; set; }
        public Nullable<bool> isMobileActive { get; set; }
        public Nullable<bool> isWebActive { get; set; }
    }
    public partial class GetCurrentLocation_Result
    {
        public string Name { get; set; }
        public Nullable<int> DriverId { get; set; }
        /// <summary>
        /// The coordinates are nullable doubles. The property names latitude and Longitude differ
        /// in case and are used exactly as written.
        /// </summary>
        public Nullable<double> latitude { get; set; }
        public Nullable<double> Longitude { get; set; }
        public Nullable<System.DateTime> OnLocationDate { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// IsOccupied is text, not a bool, so code reading it compares strings.
        /// </summary>
        public string IsOccupied { get; set; }
        public string WreckerName { get; set; }
        public Nullable<int> WreckerId { get; set; }
    }
    public partial class GetDispatchSummary1_Result
    {
        /// <summary>
        /// This shape and GetDispatchSummary_Result declare the same four counts with the same
        /// names and types, yet stay separate types that cannot be assigned to each other.
        /// </summary>
        public Nullable<int> TotalDispatchCount { get; set; }
        public Nullable<int> TotalDispatchYearCount { get; set; }
        public Nullable<int> TotalDispatchMonthCount { get; set; }
        public Nullable<int> TotalDispatchDayCount { get; set; }
    }
    public partial class GetDispatchSummaryMonthWise_Result
    {
        public Nullable<int> TotalDispatchYearCount { get; set; }
        public Nullable<int> JanCount { get; set; }
        public Nullable<int> FebCount { get; set; }
        public Nullable<int> MarCount { get; set; }
        public Nullable<int> AprCount { get; set; }
        public Nullable<int> MayCount { get; set; }
        public Nullable<int> JunCount { get; set; }
        public Nullable<int> JulCount { get; set; }
        public Nullable<int> AugCount { get; set; }
        public Nullable<int> SepCount { get; set; }
        public Nullable<int> OctCount { get; set; }
        public Nullable<int> NovCount { get; set; }
        public Nullable<int> DecCount { get; set; }
    }
    public partial class GetDispatchSummaryRecentYear1_Result
    {
        /// <summary>
        /// Same year and count layout as the other recent-year shapes, including the
        /// PreviousFourCount spelling of the last count.
        /// </summary>
        public Nullable<int> TotalDispatchYearCount { get; set; }
        public Nullable<int> CurrentYear { get; set; }
        public Nullable<int> PreviousYear { get; set; }
        public Nullable<int> PreviousSecondYear { get; set; }
        public Nullable<int> PreviousThirdYear { get; set; }
        public Nullable<int> PreviousFourYear { get; set; }
        public Nullable<int> CurrentYearCount { get; set; }
        public Nullable<int> PreviousYearCount { get; set; }
        public Nullable<int> PreviousSecondYearCount { get; set; }
        public Nullable<int> PreviousThirdYearCount { get; set; }
        public Nullable<int> PreviousFourCount { get; set; }
    }
    public partial class GetDispatchSummaryTowReasonWise_Result
    {
        public Nullable<int> TowReasonCount { get; set; }
        public string TowReason { get; set; }
        /// <summary>
        /// In the dispatch, received and released tow-reason shapes, the total is named
        /// TotalDispatches, TotalReceived and TotalReleased. The auctioned shape uses
        /// TotalAuctionedCount instead.
        /// </summary>
        public Nullable<int> TotalDispatches { get; set; }
    }
    public partial class GetDispatchSummary_Result
    {
        public Nullable<int> TotalDispatchCount { get; set; }
        public Nullable<int> TotalDispatchYearCount { get; set; }
        public Nullable<int> TotalDispatchMonthCount { get; set; }
        public Nullable<int> TotalDispatchDayCount { get; set; }
    }
    public partial class GetDispatchTimings_Result
    {
        /// <summary>
        /// All four timings are strings rather than DateTime, so the code reading them does any
        /// parsing or date arithmetic itself.
        /// </summary>
        public string AcceptedDate { get; set; }
        public string ArrivalDate { get; set; }
        public string DepartureDate { get; set; }
        public string RequestDate { get; set; }
    }
    public partial class GetEffectivedates_Result
    {
        /// <summary>
        /// EffectiveDate is text as well. RRId and EffId are nullable ints carried with it.
        /// </summary>
        public Nullable<int> RRId { get; set; }
        public string EffectiveDate { get; set; }
        public Nullable<int> EffId { get; set; }
    }
    public partial class GetFeesSummaryFeeTypeWise_Result
    {
        /// <summary>
        /// Amount is decimal here, unlike the double totals in the auction fees summary.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public string FeeType { get; set; }
        public Nullable<int> TotalFeesCount { get; set; }
    }
    public partial class GetFeesSummaryMonthWise_Result
    {
        public Nullable<int> TotalFeesYearCount { get; set; }
        public Nullable<int> JanCount { get; set; }
        public Nullable<int> FebCount { get; set; }
        public Nullable<int> MarCount { get; set; }
        public Nullable<int> AprCount { get; set; }
        public Nullable<int> MayCount { get; set; }
        public Nullable<int> JunCount { get; set; }
        public Nullable<int> JulCount { get; set; }
        public Nullable<int> AugCount { get; set; }
        public Nullable<int> SepCount { get; set; }
        public Nullable<int> OctCount { get; set; }
        public Nullable<int> NovCount { get; set; }
        public Nullable<int> DecCount { get; set; }
    }
    public partial class GetFeesSummaryRecentYear_Result
    {
        /// <summary>
        /// The fees and received recent-year shapes name their totals TotalFeesRecentYearsCount and
        /// TotalReceivedRecentYearsCount. The auctioned and dispatch ones use
        /// TotalAuctionedYearCount and TotalDispatchYearCount.
        /// </summary>
        public Nullable<int> TotalFeesRecentYearsCount { get; set; }
        public Nullable<int> CurrentYear { get; set; }
        public Nullable<int> PreviousYear { get; set; }
        public Nullable<int> PreviousSecondYear { get; set; }
        public Nullable<int> PreviousThirdYear { get; set; }
        public Nullable<int> PreviousFourYear { get; set; }
        public Nullable<int> CurrentYearCount { get; set; }
        public Nullable<int> PreviousYearCount { get; set; }
        public Nullable<int> PreviousSecondYearCount { get; set; }
        public Nullable<int> PreviousThirdYearCount { get; set; }
        public Nullable<int> PreviousFourCount { get; set; }
    }
    public partial class GetFreeSpace_Result
    {
        /// <summary>
        /// Space_Id and Row_Id are plain ints and cannot hold null. SectionId is nullable, and the
        /// three names are strings that may be null.
        /// </summary>
        public int Space_Id { get; set; }
        public string Space_Name { get; set; }
        public int Row_Id { get; set; }
        public string Row_Name { get; set; }
        public Nullable<int> SectionId { get; set; }
        public string SectionName { get; set; }
    }
    public partial class GetLienDetails_Result
    {
        /// <summary>
        /// Lien and owner detail shapes declare the same two strings, Name and Address1, but remain
        /// separate types.
        /// </summary>
        public string Name { get; set; }
        public string Address1 { get; set; }
    }
    public partial class GetMailTemplates_Result
    {
        /// <summary>
        /// Id is a required int, while TemplateCode, Subject and Body are free text.
        /// </summary>
        public int Id { get; set; }
        public string TemplateCode { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
    public partial class GetOwnerDetails_Result
    {
        public string Name { get; set; }
        public string Address1 { get; set; }
    }
    public partial class GetPaymentDetail_Result
    {
        /// <summary>
        /// Payment_Id and Payment_Type_Id are required ints. Amount is a nullable double, and every
        /// remaining field can be null.
        /// </summary>
        public int Payment_Id { get; set; }
        public int Payment_Type_Id { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<System.DateTime> Created_date { get; set; }
        public Nullable<int> Payee_Type { get; set; }
        public Nullable<int> Payee_Id { get; set; }
        /// <summary>
        /// Other_Payee is text held beside the numeric Payee_Type and Payee_Id.
        /// </summary>
        public string Other_Payee { get; set; }
    }
    public partial class GetReceivedSummaryMonthWise_Result
    {
        /// <summary>
        /// The received, released and fees month-wise shapes repeat the month layout under their
        /// own total names.
        /// </summary>
        public Nullable<int> TotalReceivedYearCount { get; set; }
        public Nullable<int> JanCount { get; set; }
        public Nullable<int> FebCount { get; set; }
        public Nullable<int> MarCount { get; set; }
        public Nullable<int> AprCount { get; set; }
        public Nullable<int> MayCount { get; set; }
        public Nullable<int> JunCount { get; set; }
        public Nullable<int> JulCount { get; set; }
        public Nullable<int> AugCount { get; set; }
        public Nullable<int> SepCount { get; set; }
        public Nullable<int> OctCount { get; set; }
        public Nullable<int> NovCount { get; set; }
        public Nullable<int> DecCount { get; set; }
    }
    public partial class GetReceivedSummaryRecentYear_Result
    {
        public Nullable<int> TotalReceivedRecentYearsCount { get; set; }
        public Nullable<int> CurrentYear { get; set; }
        public Nullable<int> PreviousYear { get; set; }
        public Nullable<int> PreviousSecondYear { get; set; }
        public Nullable<int> PreviousThirdYear { get; set; }
        public Nullable<int> PreviousFourYear { get; set; }
        public Nullable<int> CurrentYearCount { get; set; }
        public Nullable<int> PreviousYearCount { get; set; }
        public Nullable<int> PreviousSecondYearCount { get; set; }
        public Nullable<int> PreviousThirdYearCount { get; set; }
        public Nullable<int> PreviousFourCount { get; set; }
    }

    public partial class GetReceivedSummarySectionWise_Result
    {
        /// <summary>
        /// Each row carries a Section label with a TowSectionCount and a TotalReceivedCount.
        /// </summary>
        public Nullable<int> TowSectionCount { get; set; }
        public string Section { get; set; }
        public Nullable<int> TotalReceivedCount { get; set; }
    }

    public partial class GetReceivedSummaryTowReasonWise_Result
    {
        public Nullable<int> TowReasonCount { get; set; }
        public string TowReason { get; set; }
        public Nullable<int> TotalReceived { get; set; }
    }
    public partial class GetRejectionReason_Result
    {
        /// <summary>
        /// Id and Reason form a small lookup pair, and only Reason can be null.
        /// </summary>
        public int Id { get; set; }
        public string Reason { get; set; }
    }
    public partial class GetReleasedSummary1_Result
    {
        /// <summary>
        /// Four nullable released counts, in the same layout as the dispatch summary shapes.
        /// </summary>
        public Nullable<int> TotalReleasedCount { get; set; }
        public Nullable<int> TotalReleasedYearCount { get; set; }
        public Nullable<int> TotalReleasedMonthCount { get; set; }
        public Nullable<int> TotalReleasedDayCount { get; set; }
    }
    public partial class GetReleasedSummaryMonthWise_Result
    {
        public Nullable<int> TotalReleasedYearCount { get; set; }
        public Nullable<int> JanCount { get; set; }
        public Nullable<int> FebCount { get; set; }
        public Nullable<int> MarCount { get; set; }
        public Nullable<int> AprCount { get; set; }
        public Nullable<int> MayCount { get; set; }
        public Nullable<int> JunCount { get; set; }
        public Nullable<int> JulCount { get; set; }
        public Nullable<int> AugCount { get; set; }
        public Nullable<int> SepCount { get; set; }
        public Nullable<int> OctCount { get; set; }
        public Nullable<int> NovCount { get; set; }
        public Nullable<int> DecCount { get; set; }
    }
    public partial class GetReleasedSummaryRecentYear_Result
    {
        /// <summary>
        /// The released recent-year shape names its total TotalReleasedRecentYearsCount and keeps
        /// the PreviousFourCount spelling for the last count.
        /// </summary>
        public Nullable<int> TotalReleasedRecentYearsCount { get; set; }
        public Nullable<int> CurrentYear { get; set; }
        public Nullable<int> PreviousYear { get; set; }
        public Nullable<int> PreviousSecondYear { get; set; }
        public Nullable<int> PreviousThirdYear { get; set; }
        public Nullable<int> PreviousFourYear { get; set; }
        public Nullable<int> CurrentYearCount { get; set; }
        public Nullable<int> PreviousYearCount { get; set; }
        public Nullable<int> PreviousSecondYearCount { get; set; }
        public Nullable<int> PreviousThirdYearCount { get; set; }
        public Nullable<int> PreviousFourCount { get; set; }
    }
    public partial class GetReleasedSummaryTowReasonWise_Result
    {
        /// <summary>
        /// TowReasonCount and TotalReleased are nullable, so a row can carry a reason label with no
        /// numbers.
        /// </summary>
        public Nullable<int> TowReasonCount { get; set; }
        public string TowReason { get; set; }
        public Nullable<int> TotalReleased { get; set; }
    }
}
