-- Stand-in for the SQL Server procedures behind the dashboard (src/Controllers/DashboardController.cs, through
-- DC_AIMSEntities; none takes parameters): counts and amounts computed from what the other jobs record.
-- dashboard_events holds one row per event, dated:
--   DISPATCHED a dispatch (dispatches, its request time), RECEIVED a tow taken in at the lot (tows.received_date),
--   RELEASED a tow released (releases, its release date), AUCTIONED a tow sold at auction (the active
--   auction_schedules row with a sold_date; amount = sale price), FEE a fee line (tow_fees) of a released tow,
--   dated by its release, amount = the line's total.
-- Periods: the month-wise summaries count the current year, the recent-year ones the current and four previous
-- years, the pendency ones all time, this year, this month and today; the reason, section and fee-type ones all time,
-- one row per towing reason, lot section or charge type (zero where nothing happened).
-- How procedures become functions: see the top of stubs/SqlServer/Program.cs.
CREATE OR REPLACE VIEW dashboard_events AS
    SELECT 'DISPATCHED'::text AS kind, coalesce(d.request_date_time, d.created_date) AS event_date,
           t.towing_reason_id, t.section_id, NULL::int AS charge_id, NULL::numeric AS amount
    FROM dispatches d JOIN tows t USING (towing_id) WHERE NOT d.delete_flag AND NOT t.delete_flag
    UNION ALL
    SELECT 'RECEIVED', t.received_date, t.towing_reason_id, t.section_id, NULL, NULL
    FROM tows t WHERE t.received_date IS NOT NULL AND NOT t.delete_flag
    UNION ALL
    SELECT 'RELEASED', coalesce(r.released_date, r.created_date), t.towing_reason_id, t.section_id, NULL, NULL
    FROM releases r JOIN tows t USING (towing_id) WHERE NOT t.delete_flag
    UNION ALL
    SELECT 'AUCTIONED', s.sold_date, t.towing_reason_id, t.section_id, NULL, coalesce(s.sale_price, s.bid_amount)
    FROM auction_schedules s JOIN tows t USING (towing_id) WHERE s.is_active AND s.sold_date IS NOT NULL AND NOT t.delete_flag
    UNION ALL
    SELECT 'FEE', coalesce(r.released_date, r.created_date), t.towing_reason_id, t.section_id, f.charge_id,
           coalesce(f.total, f.amount, 0)
    FROM tow_fees f JOIN releases r USING (towing_id) JOIN tows t USING (towing_id) WHERE NOT f.is_deleted AND NOT t.delete_flag;

-- Count of one kind of event: the current year's total, then one count per month of it.
CREATE OR REPLACE FUNCTION dashboard_month_wise(k text)
RETURNS TABLE (total integer, m1 integer, m2 integer, m3 integer, m4 integer, m5 integer, m6 integer, m7 integer,
               m8 integer, m9 integer, m10 integer, m11 integer, m12 integer)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int, count(*) FILTER (WHERE m = 1)::int, count(*) FILTER (WHERE m = 2)::int,
           count(*) FILTER (WHERE m = 3)::int, count(*) FILTER (WHERE m = 4)::int, count(*) FILTER (WHERE m = 5)::int,
           count(*) FILTER (WHERE m = 6)::int, count(*) FILTER (WHERE m = 7)::int, count(*) FILTER (WHERE m = 8)::int,
           count(*) FILTER (WHERE m = 9)::int, count(*) FILTER (WHERE m = 10)::int, count(*) FILTER (WHERE m = 11)::int,
           count(*) FILTER (WHERE m = 12)::int
    FROM (SELECT extract(month FROM event_date) AS m FROM dashboard_events
          WHERE kind = k AND date_trunc('year', event_date) = date_trunc('year', localtimestamp)) e
$$;

-- Count of one kind of event in the current and four previous years: their total, the five years, their counts.
CREATE OR REPLACE FUNCTION dashboard_recent_years(k text)
RETURNS TABLE (total integer, y0 integer, y1 integer, y2 integer, y3 integer, y4 integer,
               c0 integer, c1 integer, c2 integer, c3 integer, c4 integer)
LANGUAGE sql STABLE AS $$
    SELECT count(ey)::int, y, y - 1, y - 2, y - 3, y - 4, count(*) FILTER (WHERE ey = y)::int,
           count(*) FILTER (WHERE ey = y - 1)::int, count(*) FILTER (WHERE ey = y - 2)::int,
           count(*) FILTER (WHERE ey = y - 3)::int, count(*) FILTER (WHERE ey = y - 4)::int
    FROM (SELECT extract(year FROM localtimestamp)::int AS y) n
    LEFT JOIN (SELECT extract(year FROM event_date)::int AS ey FROM dashboard_events WHERE kind = k) e ON ey BETWEEN y - 4 AND y
    GROUP BY y
$$;

-- Count and amount of one kind of event: all time, this year, this month, today.
CREATE OR REPLACE FUNCTION dashboard_periods(k text)
RETURNS TABLE (total integer, year integer, month integer, day integer,
               total_amount double precision, year_amount double precision, month_amount double precision, day_amount double precision)
LANGUAGE sql STABLE AS $$
    SELECT count(*)::int, count(*) FILTER (WHERE y)::int, count(*) FILTER (WHERE m)::int, count(*) FILTER (WHERE d)::int,
           coalesce(sum(amount), 0)::float8, coalesce(sum(amount) FILTER (WHERE y), 0)::float8,
           coalesce(sum(amount) FILTER (WHERE m), 0)::float8, coalesce(sum(amount) FILTER (WHERE d), 0)::float8
    FROM (SELECT amount, date_trunc('year', event_date) = date_trunc('year', localtimestamp) AS y,
                 date_trunc('month', event_date) = date_trunc('month', localtimestamp) AS m,
                 event_date::date = current_date AS d
          FROM dashboard_events WHERE kind = k) e
$$;

-- GetDispatchSummary, GetReleasedSummary1, GetAuctionFeesSummary1 (pendency summary): dispatches, releases and
-- auction sale amounts of all time, this year, this month, today.
CREATE OR REPLACE FUNCTION getdispatchsummary()
RETURNS TABLE ("TotalDispatchCount" integer, "TotalDispatchYearCount" integer, "TotalDispatchMonthCount" integer,
               "TotalDispatchDayCount" integer)
LANGUAGE sql STABLE AS $$ SELECT total, year, month, day FROM dashboard_periods('DISPATCHED') $$;

CREATE OR REPLACE FUNCTION getreleasedsummary1()
RETURNS TABLE ("TotalReleasedCount" integer, "TotalReleasedYearCount" integer, "TotalReleasedMonthCount" integer,
               "TotalReleasedDayCount" integer)
LANGUAGE sql STABLE AS $$ SELECT total, year, month, day FROM dashboard_periods('RELEASED') $$;

CREATE OR REPLACE FUNCTION getauctionfeessummary1()
RETURNS TABLE ("TotalAuctionAmount" double precision, "TotalAuctionYear" double precision,
               "TotalAuctionMonth" double precision, "TotalAuctionDay" double precision)
LANGUAGE sql STABLE AS $$ SELECT total_amount, year_amount, month_amount, day_amount FROM dashboard_periods('AUCTIONED') $$;

-- GetTowingSummary1 (pendency summary): all tows, and how many of them were ever received, released, auctioned.
CREATE OR REPLACE FUNCTION gettowingsummary1()
RETURNS TABLE ("Total" integer, "TotalReceivedCount" integer, "TotalReleasedCount" integer, "TotalAuctionedCount" integer)
LANGUAGE sql STABLE AS $$
    SELECT (SELECT count(*)::int FROM tows WHERE NOT delete_flag),
           count(*) FILTER (WHERE kind = 'RECEIVED')::int, count(*) FILTER (WHERE kind = 'RELEASED')::int,
           count(*) FILTER (WHERE kind = 'AUCTIONED')::int
    FROM dashboard_events
$$;

-- Get<X>SummaryMonthWise: the current year's total and its count per month.
CREATE OR REPLACE FUNCTION getdispatchsummarymonthwise()
RETURNS TABLE ("TotalDispatchYearCount" integer, "JanCount" integer, "FebCount" integer, "MarCount" integer,
               "AprCount" integer, "MayCount" integer, "JunCount" integer, "JulCount" integer, "AugCount" integer,
               "SepCount" integer, "OctCount" integer, "NovCount" integer, "DecCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_month_wise('DISPATCHED') $$;

CREATE OR REPLACE FUNCTION getreleasedsummarymonthwise()
RETURNS TABLE ("TotalReleasedYearCount" integer, "JanCount" integer, "FebCount" integer, "MarCount" integer,
               "AprCount" integer, "MayCount" integer, "JunCount" integer, "JulCount" integer, "AugCount" integer,
               "SepCount" integer, "OctCount" integer, "NovCount" integer, "DecCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_month_wise('RELEASED') $$;

CREATE OR REPLACE FUNCTION getauctionedsummarymonthwise()
RETURNS TABLE ("TotalAuctionedYearCount" integer, "JanCount" integer, "FebCount" integer, "MarCount" integer,
               "AprCount" integer, "MayCount" integer, "JunCount" integer, "JulCount" integer, "AugCount" integer,
               "SepCount" integer, "OctCount" integer, "NovCount" integer, "DecCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_month_wise('AUCTIONED') $$;

CREATE OR REPLACE FUNCTION getreceivedsummarymonthwise()
RETURNS TABLE ("TotalReceivedYearCount" integer, "JanCount" integer, "FebCount" integer, "MarCount" integer,
               "AprCount" integer, "MayCount" integer, "JunCount" integer, "JulCount" integer, "AugCount" integer,
               "SepCount" integer, "OctCount" integer, "NovCount" integer, "DecCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_month_wise('RECEIVED') $$;

CREATE OR REPLACE FUNCTION getfeessummarymonthwise()
RETURNS TABLE ("TotalFeesYearCount" integer, "JanCount" integer, "FebCount" integer, "MarCount" integer,
               "AprCount" integer, "MayCount" integer, "JunCount" integer, "JulCount" integer, "AugCount" integer,
               "SepCount" integer, "OctCount" integer, "NovCount" integer, "DecCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_month_wise('FEE') $$;

-- Get<X>SummaryRecentYear: the five years' total, the years (current first) and their counts.
CREATE OR REPLACE FUNCTION getdispatchsummaryrecentyear1()
RETURNS TABLE ("TotalDispatchYearCount" integer, "CurrentYear" integer, "PreviousYear" integer,
               "PreviousSecondYear" integer, "PreviousThirdYear" integer, "PreviousFourYear" integer,
               "CurrentYearCount" integer, "PreviousYearCount" integer, "PreviousSecondYearCount" integer,
               "PreviousThirdYearCount" integer, "PreviousFourCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_recent_years('DISPATCHED') $$;

CREATE OR REPLACE FUNCTION getreleasedsummaryrecentyear()
RETURNS TABLE ("TotalReleasedRecentYearsCount" integer, "CurrentYear" integer, "PreviousYear" integer,
               "PreviousSecondYear" integer, "PreviousThirdYear" integer, "PreviousFourYear" integer,
               "CurrentYearCount" integer, "PreviousYearCount" integer, "PreviousSecondYearCount" integer,
               "PreviousThirdYearCount" integer, "PreviousFourCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_recent_years('RELEASED') $$;

CREATE OR REPLACE FUNCTION getauctionedsummaryrecentyear()
RETURNS TABLE ("TotalAuctionedYearCount" integer, "CurrentYear" integer, "PreviousYear" integer,
               "PreviousSecondYear" integer, "PreviousThirdYear" integer, "PreviousFourYear" integer,
               "CurrentYearCount" integer, "PreviousYearCount" integer, "PreviousSecondYearCount" integer,
               "PreviousThirdYearCount" integer, "PreviousFourCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_recent_years('AUCTIONED') $$;

CREATE OR REPLACE FUNCTION getreceivedsummaryrecentyear()
RETURNS TABLE ("TotalReceivedRecentYearsCount" integer, "CurrentYear" integer, "PreviousYear" integer,
               "PreviousSecondYear" integer, "PreviousThirdYear" integer, "PreviousFourYear" integer,
               "CurrentYearCount" integer, "PreviousYearCount" integer, "PreviousSecondYearCount" integer,
               "PreviousThirdYearCount" integer, "PreviousFourCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_recent_years('RECEIVED') $$;

CREATE OR REPLACE FUNCTION getfeessummaryrecentyear()
RETURNS TABLE ("TotalFeesRecentYearsCount" integer, "CurrentYear" integer, "PreviousYear" integer,
               "PreviousSecondYear" integer, "PreviousThirdYear" integer, "PreviousFourYear" integer,
               "CurrentYearCount" integer, "PreviousYearCount" integer, "PreviousSecondYearCount" integer,
               "PreviousThirdYearCount" integer, "PreviousFourCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_recent_years('FEE') $$;

-- Get<X>SummaryTowReasonWise: one row per towing reason, its count and the count over all reasons.
CREATE OR REPLACE FUNCTION dashboard_reason_wise(k text)
RETURNS TABLE (n integer, reason text, total integer)
LANGUAGE sql STABLE AS $$
    SELECT count(e.kind)::int, r.description, (sum(count(e.kind)) OVER ())::int
    FROM towing_reasons r LEFT JOIN dashboard_events e ON e.towing_reason_id = r.towing_reason_id AND e.kind = k
    GROUP BY r.towing_reason_id, r.description ORDER BY r.towing_reason_id
$$;

CREATE OR REPLACE FUNCTION getdispatchsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" integer, "TowReason" text, "TotalDispatches" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_reason_wise('DISPATCHED') $$;

CREATE OR REPLACE FUNCTION getreleasedsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" integer, "TowReason" text, "TotalReleased" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_reason_wise('RELEASED') $$;

CREATE OR REPLACE FUNCTION getauctionedsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" integer, "TowReason" text, "TotalAuctionedCount" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_reason_wise('AUCTIONED') $$;

CREATE OR REPLACE FUNCTION getreceivedsummarytowreasonwise()
RETURNS TABLE ("TowReasonCount" integer, "TowReason" text, "TotalReceived" integer)
LANGUAGE sql STABLE AS $$ SELECT * FROM dashboard_reason_wise('RECEIVED') $$;

-- GetReceivedSummarySectionWise: one row per lot section, the tows received into it and the count over all sections.
CREATE OR REPLACE FUNCTION getreceivedsummarysectionwise()
RETURNS TABLE ("TowSectionCount" integer, "Section" text, "TotalReceivedCount" integer)
LANGUAGE sql STABLE AS $$
    SELECT count(e.kind)::int, s.section_name, (sum(count(e.kind)) OVER ())::int
    FROM storage_sections s LEFT JOIN dashboard_events e ON e.section_id = s.section_id AND e.kind = 'RECEIVED'
    GROUP BY s.section_id, s.section_name ORDER BY s.section_id
$$;

-- GetFeesSummaryFeeTypeWise: one row per charge type, the amount of its fee lines and the count of all fee lines.
CREATE OR REPLACE FUNCTION getfeessummaryfeetypewise()
RETURNS TABLE ("Amount" numeric, "FeeType" text, "TotalFeesCount" integer)
LANGUAGE sql STABLE AS $$
    SELECT coalesce(sum(e.amount), 0), c.description, (sum(count(e.kind)) OVER ())::int
    FROM charge_types c LEFT JOIN dashboard_events e ON e.charge_id = c.charge_type_id AND e.kind = 'FEE'
    GROUP BY c.charge_type_id, c.description ORDER BY c.charge_type_id
$$;
