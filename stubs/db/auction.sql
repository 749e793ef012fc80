-- Stand-ins for the SQL Server procedures of auctions, called through DC_AIMSEntities by AuctionScheduleController,
-- AuctionController and ScheduleController: placing tows on an auction (an auction = a sale date, the program's
-- schedule_Id/AuctionId/auctionId = auctions.auction_id), advertising, selling to a bidder, closing, reverting and
-- moving a tow to the next auction, and the exception report. Tables: auctions, auction_schedules (a tow's row in an
-- auction; reverting or moving turns it off and adds one in the next auction), bidders, auction_reverts.
-- Status outputs (ErrorLine/Error_Line with ErrorMessage) are 1 'Success', or 0 and the reason the work was refused.
-- How procedures become functions: see the top of stubs/SqlServer/Program.cs.

-- The next open auction after a given one (where a reverted or moved tow goes when no next auction is named).
CREATE OR REPLACE FUNCTION auction_next_open(from_auction integer)
RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT n.auction_id FROM auctions a JOIN auctions n ON n.auction_date > a.auction_date AND NOT n.is_closed
    WHERE a.auction_id = from_auction ORDER BY n.auction_date, n.auction_id LIMIT 1
$$;

-- A tow leaves one auction for another (Revert_Auction 'REVERT', Move_Vehicle 'MOVE'): its active row in from_auction
-- is turned off, a row with the same sale number and condition is added in to_auction, the change is recorded in
-- auction_reverts and the tow is back to "Scheduled for Auction" (5), unsold. Returns the new row's id, NULL when the
-- tow has no active row in from_auction.
CREATE OR REPLACE FUNCTION auction_move_tow(tow integer, from_auction integer, to_auction integer, act text,
    user_id integer, why_id integer, why text, bidder integer)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
    old auction_schedules;
    new_id integer;
BEGIN
    UPDATE auction_schedules s SET is_active = false, modified_by = user_id, modified_date = now()
    WHERE s.towing_id = tow AND s.auction_id = from_auction AND s.is_active RETURNING * INTO old;
    IF NOT FOUND THEN RETURN NULL; END IF;
    INSERT INTO auction_schedules (auction_id, towing_id, sale_num, condition_id, is_e_auction, created_by)
    VALUES (to_auction, tow, old.sale_num, old.condition_id, old.is_e_auction, user_id)
    ON CONFLICT (auction_id, towing_id) WHERE is_active DO UPDATE SET modified_by = user_id, modified_date = now()
    RETURNING id INTO new_id;
    INSERT INTO auction_reverts (towing_id, action, auction_id, next_auction_id, reason_id, reason, bidder_id, created_by)
    VALUES (tow, act, from_auction, to_auction, NULLIF(why_id, 0), why, COALESCE(NULLIF(bidder, 0), old.bidder_id), user_id);
    UPDATE tows SET storage_status_id = 5, auctioned_date = NULL, modified_by = user_id, modified_date = now()
    WHERE towing_id = tow;
    RETURN new_id;
END $$;

-- FI_SaveAuctionSchedule(@AuctionId, @TowingId, @AuctionDate, @SaleNum, @UserId, @ConditionId), POST api/AuctionSchedule
-- for each Schedule_Auction: the tow goes on the auction with its sale number and condition (again: both updated; a
-- tow is on one auction at a time, so its row in another one is turned off) and is "Scheduled for Auction" (5).
-- AuctionId 0 means the open auction on AuctionDate's day, made when there is none.
CREATE OR REPLACE FUNCTION fi_saveauctionschedule(auctionid integer, towingid integer, auctiondate text, salenum text,
    userid integer, conditionid integer DEFAULT NULL)
RETURNS void LANGUAGE plpgsql SET datestyle = 'ISO, MDY' AS $$
DECLARE
    auc integer := NULLIF(auctionid, 0);
BEGIN
    IF auc IS NULL THEN
        SELECT a.auction_id INTO auc FROM auctions a
        WHERE a.auction_date::date = auctiondate::timestamp::date AND NOT a.is_closed ORDER BY a.auction_id LIMIT 1;
        IF auc IS NULL THEN
            INSERT INTO auctions (auction_date, created_by) VALUES (auctiondate::timestamp, userid) RETURNING auction_id INTO auc;
        END IF;
    END IF;
    UPDATE auction_schedules s SET is_active = false, modified_by = userid, modified_date = now()
    WHERE s.towing_id = towingid AND s.auction_id <> auc AND s.is_active;
    INSERT INTO auction_schedules (auction_id, towing_id, sale_num, condition_id, created_by)
    VALUES (auc, towingid, salenum, NULLIF(conditionid, 0), userid)
    ON CONFLICT (auction_id, towing_id) WHERE is_active
    DO UPDATE SET sale_num = EXCLUDED.sale_num, condition_id = EXCLUDED.condition_id, modified_by = userid, modified_date = now();
    UPDATE tows SET storage_status_id = 5, modified_by = userid, modified_date = now() WHERE towing_id = towingid;
END $$;

-- FI_Auction_Schedule(@AucId, @StoargeIds), GET api/AuctionSchedule?AuctionId=&StorageIds=: the tows on an auction,
-- in the lots named by the comma-separated StorageIds (all lots when empty), by sale number.
CREATE OR REPLACE FUNCTION fi_auction_schedule(aucid integer, stoargeids text DEFAULT NULL)
RETURNS TABLE ("TowingId" integer, "SaleNum" text, "TCN" text, "Vin" text, "Tag" text, "State" text, "Year" text,
    "Make" text, "Model" text, "SpaceName" text, "ConditionId" integer)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, s.sale_num, t.tcn, t.vin, t.tag, st.state_code, t.year,
           COALESCE(mk.description, t.unknown_make), COALESCE(md.description, t.unknown_model), sp.space_name,
           COALESCE(s.condition_id, 0)
    FROM auction_schedules s JOIN tows t ON t.towing_id = s.towing_id
    LEFT JOIN states st ON st.state_id = t.license_state_id LEFT JOIN makes mk ON mk.make_id = t.make_id
    LEFT JOIN models md ON md.model_id = t.model_id LEFT JOIN storage_spaces sp ON sp.space_id = t.space_id
    WHERE s.auction_id = aucid AND s.is_active
      AND (COALESCE(trim(stoargeids), '') = '' OR t.storage_id::text = ANY (string_to_array(replace(stoargeids, ' ', ''), ',')))
    ORDER BY s.sale_num, t.towing_id
$$;

-- Mob_Select_Towing_Auction_Details(@Towing_Id), GET api/AuctionSchedule?TowingId=: the tow's current auction row
-- (Schedule_Id = the auction, Id = the row) with its sale and buyer (RT_ = the buyer the title goes to); no row when
-- the tow is on no auction.
CREATE OR REPLACE FUNCTION mob_select_towing_auction_details(towing_id integer)
RETURNS TABLE ("Bidder_Id" integer, "Towing_Id" integer, "Id" integer, "Schedule_Id" integer, "Bid_Amount" numeric,
    "Sale_Price" numeric, "Percentage_Fee" numeric, "Sale_Num" text, "Bidder_Name" text, "TCN" text, "Auction_Date" text,
    "RT_DL_No" text, "RT_State_Id" integer, "Storage_Status" integer, "State_Code" text, "IsSalvage" boolean)
LANGUAGE sql STABLE AS $$
    SELECT s.bidder_id, s.towing_id, s.id, s.auction_id, s.bid_amount, s.sale_price, s.percentage_fee, s.sale_num,
           NULLIF(concat_ws(' ', b.first_name, b.last_name), ''), t.tcn, to_char(a.auction_date, 'MM/DD/YYYY'),
           b.driver_license, st.state_id, t.storage_status_id, st.state_code, COALESCE(t.is_salvage, false)
    FROM auction_schedules s JOIN tows t ON t.towing_id = s.towing_id JOIN auctions a ON a.auction_id = s.auction_id
    LEFT JOIN bidders b ON b.bidder_id = s.bidder_id
    LEFT JOIN states st ON upper(b.state) IN (st.state_code, upper(st.state_name), st.state_id::text)
    WHERE s.towing_id = mob_select_towing_auction_details.towing_id AND s.is_active
$$;

-- MobSelectAuctionDetails(@Schedule_Id, @StorageId), GET api/Auction/SelectAuctionDetails: the tows on an auction in the
-- lots named by the comma-separated StorageId (all when empty), with advertisement date, condition and sale.
CREATE OR REPLACE FUNCTION mobselectauctiondetails(schedule_id integer, storageid text DEFAULT NULL)
RETURNS TABLE ("VEHICLE_VINNUM" text, "TOWING_ID" integer, "SCHEDULE_ID" integer, "BUYER_ID" integer,
    "BIDDER_ID" integer, "BID_AMOUNT" numeric, "PERCENTAGE_FEE" numeric, "FEE_DISCOUNT" numeric, "CREATED_BY" integer,
    "MODIFIED_BY" integer, "AUCTION_DATE" timestamp, "TCN" text, "SALE_NUM" text, "YEAR_OF_MAKE" text, "MAKE_DESC" text,
    "MOD_DESC" text, "BIDDER_NAME" text, "TITLE_TO" text, "ALTTITLE" text, "RT_PHONE_NO" text, "ZIP" text,
    "RT_ADDRESS" text, "RT_CITY" text, "RT_STATE_ID" integer, "AUCTION_DETAILS_ID" integer, "BIDDER_NUM" text,
    "STORAGE_STATUS_ID" integer, "IsEAuction" boolean, "ConditionName" text, "conditionId" integer,
    "Bidder_Address" text, "advertisement_date" text)
LANGUAGE sql STABLE AS $$
    SELECT t.vin, t.towing_id, s.auction_id, s.bidder_id, s.bidder_id, s.bid_amount, s.percentage_fee, s.fee_discount,
           s.created_by, s.modified_by, a.auction_date, t.tcn, s.sale_num, t.year, COALESCE(mk.description, t.unknown_make),
           COALESCE(md.description, t.unknown_model), NULLIF(concat_ws(' ', b.first_name, b.last_name), ''),
           NULLIF(concat_ws(' ', b.first_name, b.middle_name, b.last_name), ''), NULL::text, b.phone_number, b.zip,
           b.address, b.city, COALESCE(st.state_id, 0), s.id, b.bidder_no::text, t.storage_status_id, s.is_e_auction,
           c.name, COALESCE(s.condition_id, 0), NULLIF(concat_ws(', ', b.address, b.address1, b.city, b.state, b.zip), ''),
           to_char(s.advertisement_date, 'MM/DD/YYYY')
    FROM auction_schedules s JOIN tows t ON t.towing_id = s.towing_id JOIN auctions a ON a.auction_id = s.auction_id
    LEFT JOIN makes mk ON mk.make_id = t.make_id LEFT JOIN models md ON md.model_id = t.model_id
    LEFT JOIN bidders b ON b.bidder_id = s.bidder_id
    LEFT JOIN states st ON upper(b.state) IN (st.state_code, upper(st.state_name), st.state_id::text)
    LEFT JOIN vehicle_conditions c ON c.id = s.condition_id
    WHERE s.auction_id = mobselectauctiondetails.schedule_id AND s.is_active
      AND (COALESCE(trim(storageid), '') = '' OR t.storage_id::text = ANY (string_to_array(replace(storageid, ' ', ''), ',')))
    ORDER BY s.sale_num, t.towing_id
$$;

-- SaveAuctionAdvDate(@ScheduleId, @AdvDate, @StorageId, @towing_id, @ErrorLine OUT, @ErrorMessage OUT),
-- POST api/Auction/SaveAuctionAdvDate: the advertisement date of the auction's tows (those of towing_id, a
-- comma-separated list, or all of the lots in StorageId when it is empty).
CREATE OR REPLACE FUNCTION saveauctionadvdate(scheduleid integer, advdate text, storageid text DEFAULT NULL,
    towing_id text DEFAULT NULL, OUT errorline integer, OUT errormessage text)
LANGUAGE plpgsql SET datestyle = 'ISO, MDY' AS $$
DECLARE
    n integer;
BEGIN
    IF COALESCE(trim(advdate), '') = '' THEN
        errorline := 0; errormessage := 'Advertisement date is required'; RETURN;
    END IF;
    UPDATE auction_schedules s SET advertisement_date = advdate::timestamp, modified_date = now()
    FROM tows t
    WHERE t.towing_id = s.towing_id AND s.auction_id = scheduleid AND s.is_active
      AND (COALESCE(trim(saveauctionadvdate.towing_id), '') = ''
           OR t.towing_id::text = ANY (string_to_array(replace(saveauctionadvdate.towing_id, ' ', ''), ',')))
      AND (COALESCE(trim(storageid), '') = '' OR t.storage_id::text = ANY (string_to_array(replace(storageid, ' ', ''), ',')));
    GET DIAGNOSTICS n = ROW_COUNT;
    IF n = 0 THEN
        errorline := 0; errormessage := 'No vehicle scheduled for this auction';
    ELSE
        errorline := 1; errormessage := 'Success';
    END IF;
END $$;

-- Check_Bidder_Exists(@Driver_License, @DLState, @Passport_Num, @Country, @OtherId, @Agency),
-- GET api/Auction/CheckBidderExists: the bidders with that driver's licence (and licence state when given), or that
-- passport (and country), or that other id (and agency); flags and dates as text.
CREATE OR REPLACE FUNCTION check_bidder_exists(driver_license text DEFAULT NULL, dlstate text DEFAULT NULL,
    passport_num text DEFAULT NULL, country text DEFAULT NULL, otherid text DEFAULT NULL, agency text DEFAULT NULL)
RETURNS TABLE ("Bidder_ID" integer, "First_Name" text, "Last_Name" text, "Middle_Name" text, "City" text, "State" text,
    "Zip" text, "Driver_License" text, "Phone_Number" text, "Address" text, "Address1" text, "EmailAddress" text,
    "DL_State" text, "Eligible_Discount" text, "Discount_Percentage" text, "UserName" text, "Password" text,
    "Created_By" integer, "Created_Date" text, "Modified_By" integer, "Modified_Date" text, "Passport_Num" text,
    "Country" text, "Other_Id" text, "Agency" text, "Mobile_Phone_Num" text, "Delete_Flag" text, "Is_Blocked" text,
    "AIMS_Bidder_Id" text, "Email_Address" text, "Bidder_No" integer)
LANGUAGE sql STABLE AS $$
    SELECT b.bidder_id, b.first_name, b.last_name, b.middle_name, b.city, b.state, b.zip, b.driver_license,
           b.phone_number, b.address, b.address1, b.email_address, b.dl_state, b.eligible_discount::int::text,
           b.discount_percentage::text, NULL::text, NULL::text, b.created_by, to_char(b.created_date, 'MM/DD/YYYY'),
           b.modified_by, to_char(b.modified_date, 'MM/DD/YYYY'), b.passport_num, b.country, b.other_id, b.agency,
           b.mobile_phone_num, b.delete_flag::int::text, b.is_blocked::int::text, b.bidder_id::text, b.email_address,
           b.bidder_no
    FROM bidders b
    WHERE NOT b.delete_flag
      AND ((COALESCE(trim(check_bidder_exists.driver_license), '') <> ''
            AND upper(b.driver_license) = upper(trim(check_bidder_exists.driver_license))
            AND (COALESCE(trim(dlstate), '') = '' OR upper(b.dl_state) = upper(trim(dlstate))))
        OR (COALESCE(trim(check_bidder_exists.passport_num), '') <> ''
            AND upper(b.passport_num) = upper(trim(check_bidder_exists.passport_num))
            AND (COALESCE(trim(check_bidder_exists.country), '') = '' OR upper(b.country) = upper(trim(check_bidder_exists.country))))
        OR (COALESCE(trim(otherid), '') <> '' AND upper(b.other_id) = upper(trim(otherid))
            AND (COALESCE(trim(check_bidder_exists.agency), '') = '' OR upper(b.agency) = upper(trim(check_bidder_exists.agency)))))
    ORDER BY b.bidder_id
$$;

-- SaveAuctionBidder(@Schedule_Id, @Towing_Id, bidder's details, @Created_By, @Bid_Amount, @Bidder_Id, @ErrorLine OUT,
-- @ErrorMessage OUT), POST api/Auction/SaveAuctionBidder: the bidder (a new one with the next bidder number when
-- Bidder_Id is empty or 0, else that bidder's details updated) wins the tow on the auction at Bid_Amount (the sale
-- price); the tow is "Auctioned" (6).
CREATE OR REPLACE FUNCTION saveauctionbidder(schedule_id integer, towing_id integer, first_name text DEFAULT NULL,
    last_name text DEFAULT NULL, middle_name text DEFAULT NULL, city text DEFAULT NULL, state text DEFAULT NULL,
    zip text DEFAULT NULL, driver_license text DEFAULT NULL, phone_number text DEFAULT NULL, address text DEFAULT NULL,
    address1 text DEFAULT NULL, emailaddress text DEFAULT NULL, created_by integer DEFAULT NULL,
    bid_amount numeric DEFAULT NULL, bidder_id text DEFAULT NULL, OUT errorline integer, OUT errormessage text)
LANGUAGE plpgsql AS $$
DECLARE
    bid integer := NULLIF(NULLIF(trim(saveauctionbidder.bidder_id), ''), '0')::integer;
    row_id integer;
BEGIN
    SELECT s.id INTO row_id FROM auction_schedules s
    WHERE s.auction_id = saveauctionbidder.schedule_id AND s.towing_id = saveauctionbidder.towing_id AND s.is_active;
    IF row_id IS NULL THEN
        errorline := 0; errormessage := 'Vehicle is not scheduled for this auction'; RETURN;
    END IF;
    IF bid IS NULL THEN
        INSERT INTO bidders (bidder_no, first_name, last_name, middle_name, city, state, zip, driver_license, phone_number,
            address, address1, email_address, created_by)
        VALUES ((SELECT COALESCE(max(b.bidder_no), 0) + 1 FROM bidders b), saveauctionbidder.first_name,
            saveauctionbidder.last_name, saveauctionbidder.middle_name, saveauctionbidder.city, saveauctionbidder.state,
            saveauctionbidder.zip, saveauctionbidder.driver_license, saveauctionbidder.phone_number,
            saveauctionbidder.address, saveauctionbidder.address1, emailaddress, saveauctionbidder.created_by)
        RETURNING bidders.bidder_id INTO bid;
    ELSE
        UPDATE bidders b SET first_name = COALESCE(saveauctionbidder.first_name, b.first_name),
            last_name = COALESCE(saveauctionbidder.last_name, b.last_name),
            middle_name = COALESCE(saveauctionbidder.middle_name, b.middle_name),
            city = COALESCE(saveauctionbidder.city, b.city), state = COALESCE(saveauctionbidder.state, b.state),
            zip = COALESCE(saveauctionbidder.zip, b.zip),
            driver_license = COALESCE(saveauctionbidder.driver_license, b.driver_license),
            phone_number = COALESCE(saveauctionbidder.phone_number, b.phone_number),
            address = COALESCE(saveauctionbidder.address, b.address), address1 = COALESCE(saveauctionbidder.address1, b.address1),
            email_address = COALESCE(emailaddress, b.email_address),
            modified_by = saveauctionbidder.created_by, modified_date = now()
        WHERE b.bidder_id = bid;
        IF NOT FOUND THEN
            errorline := 0; errormessage := 'Bidder not found'; RETURN;
        END IF;
    END IF;
    UPDATE auction_schedules s SET bidder_id = bid, bid_amount = saveauctionbidder.bid_amount,
        sale_price = saveauctionbidder.bid_amount, sold_date = now(), modified_by = saveauctionbidder.created_by,
        modified_date = now()
    WHERE s.id = row_id;
    UPDATE tows t SET storage_status_id = 6, auctioned_date = now(), modified_by = saveauctionbidder.created_by,
        modified_date = now()
    WHERE t.towing_id = saveauctionbidder.towing_id;
    errorline := 1; errormessage := 'Success';
END $$;

-- GetRevertAuctionDates(@AuctionDate), GET api/Auction/GetRevertAuctionDates: the open auctions after that date (from
-- today when empty), where a reverted or moved tow can go.
CREATE OR REPLACE FUNCTION getrevertauctiondates(auctiondate text DEFAULT NULL)
RETURNS TABLE ("Auction_Date" text, "Auction_Id" integer, "Is_Closed" boolean, "Auction_Date1" timestamp)
LANGUAGE sql STABLE SET datestyle = 'ISO, MDY' AS $$
    SELECT to_char(a.auction_date, 'MM/DD/YYYY'), a.auction_id, a.is_closed, a.auction_date
    FROM auctions a
    WHERE NOT a.is_closed
      AND a.auction_date::date > COALESCE(NULLIF(trim(auctiondate), '')::timestamp::date, current_date - 1)
    ORDER BY a.auction_date, a.auction_id
$$;

-- SPCloseAuctionNew(@Auction_Id, @Error_Line OUT, @Error_Message OUT), POST api/Auction/CloseAuction?auction_Id=: the
-- auction is closed (no longer offered); refused for an unknown auction or one already closed.
CREATE OR REPLACE FUNCTION spcloseauctionnew(auction_id integer, OUT error_line integer, OUT error_message text)
LANGUAGE plpgsql AS $$
DECLARE
    closed boolean;
BEGIN
    SELECT a.is_closed INTO closed FROM auctions a WHERE a.auction_id = spcloseauctionnew.auction_id FOR UPDATE;
    IF closed IS NULL THEN
        error_line := 0; error_message := 'Auction not found';
    ELSIF closed THEN
        error_line := 0; error_message := 'Auction already closed';
    ELSE
        UPDATE auctions a SET is_closed = true, closed_date = now() WHERE a.auction_id = spcloseauctionnew.auction_id;
        error_line := 1; error_message := 'Success';
    END IF;
END $$;

-- Revert_Auction(@Towing_Id, @Schedule_Id, @Reason_Id, @Created_By, @Reason, @Bidder_Id, @NextSchedule_Id, @AId OUT),
-- POST api/Auction/RescheduleAuction: the tow (its sale undone, e.g. the buyer did not pay) goes from auction
-- Schedule_Id to NextSchedule_Id (the next open auction when none), with the reason and bidder recorded.
-- AId = the tow's new auction row, 0 when the tow was not on Schedule_Id or there is no auction to go to.
CREATE OR REPLACE FUNCTION revert_auction(towing_id integer, schedule_id integer, reason_id integer DEFAULT NULL,
    created_by integer DEFAULT NULL, reason text DEFAULT NULL, bidder_id integer DEFAULT NULL,
    nextschedule_id integer DEFAULT NULL, OUT aid integer)
LANGUAGE plpgsql AS $$
DECLARE
    next_auc integer := COALESCE(NULLIF(nextschedule_id, 0), auction_next_open(schedule_id));
BEGIN
    aid := 0;
    IF next_auc IS NOT NULL AND next_auc <> schedule_id THEN
        aid := COALESCE(auction_move_tow(towing_id, schedule_id, next_auc, 'REVERT', created_by, reason_id, reason, bidder_id), 0);
    END IF;
END $$;

-- Move_Vehicle(@Towing_Id, @Schedule_Id, @Created_By, @NextSchedule_Id, @ErrorLine OUT, @ErrorMessage OUT),
-- POST api/Auction/MoveVehicle: the tows of Towing_Id (one id or a comma-separated list) go from auction Schedule_Id to
-- NextSchedule_Id (the next open auction when none).
CREATE OR REPLACE FUNCTION move_vehicle(towing_id text, schedule_id integer, created_by integer DEFAULT NULL,
    nextschedule_id integer DEFAULT NULL, OUT errorline integer, OUT errormessage text)
LANGUAGE plpgsql AS $$
DECLARE
    next_auc integer := COALESCE(NULLIF(nextschedule_id, 0), auction_next_open(schedule_id));
    tow text;
BEGIN
    IF next_auc IS NULL OR next_auc = schedule_id OR NOT EXISTS (SELECT 1 FROM auctions a WHERE a.auction_id = next_auc AND NOT a.is_closed) THEN
        errorline := 0; errormessage := 'No open auction to move to'; RETURN;
    END IF;
    FOREACH tow IN ARRAY string_to_array(replace(COALESCE(towing_id, ''), ' ', ''), ',') LOOP
        IF auction_move_tow(tow::integer, schedule_id, next_auc, 'MOVE', created_by, NULL, NULL, NULL) IS NULL THEN
            RAISE EXCEPTION 'Vehicle % is not scheduled for this auction', tow;
        END IF;
    END LOOP;
    errorline := 1; errormessage := 'Success';
EXCEPTION WHEN raise_exception OR invalid_text_representation THEN
    errorline := 0; errormessage := SQLERRM;
END $$;

-- SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1(@PAGE_NUMBER, @PAGE_SIZE, @AUCTIONREPORTDATE, @StorageId),
-- GET GetScheduleException: the tows that were on an auction of that day (in the lots of the comma-separated StorageId,
-- all when empty) and did not sell there (still unsold, or reverted or moved away), a page at a time (from 1; all when
-- no page is given), with the number of such tows as TotalCount. SaleNum is the sale number as a number.
CREATE OR REPLACE FUNCTION select_schedule_auction_exception_report1(page_number integer DEFAULT NULL,
    page_size integer DEFAULT NULL, auctionreportdate text DEFAULT NULL, storageid text DEFAULT NULL)
RETURNS TABLE ("TOWING_ID" integer, "SaleNum" integer, "IMPOUND_NUM" text, "VIN_NUM" text, "PLATE_NUM" text,
    "LIC_STATE" text, "YEAR" text, "MAKE" text, "Model" text, "TotalCount" integer)
LANGUAGE sql STABLE SET datestyle = 'ISO, MDY' AS $$
    SELECT t.towing_id, CASE WHEN s.sale_num ~ '^[0-9]{1,9}$' THEN s.sale_num::integer END, t.impound_num, t.vin,
           t.tag, st.state_code, t.year, COALESCE(mk.description, t.unknown_make), COALESCE(md.description, t.unknown_model),
           (count(*) OVER ())::integer
    FROM (SELECT DISTINCT ON (x.auction_id, x.towing_id) x.* FROM auction_schedules x JOIN auctions a ON a.auction_id = x.auction_id
          WHERE a.auction_date::date = auctionreportdate::timestamp::date
          ORDER BY x.auction_id, x.towing_id, x.is_active DESC, x.id DESC) s
    JOIN tows t ON t.towing_id = s.towing_id
    LEFT JOIN states st ON st.state_id = t.license_state_id LEFT JOIN makes mk ON mk.make_id = t.make_id
    LEFT JOIN models md ON md.model_id = t.model_id
    WHERE NOT (s.is_active AND s.bidder_id IS NOT NULL)
      AND (COALESCE(trim(storageid), '') = '' OR t.storage_id::text = ANY (string_to_array(replace(storageid, ' ', ''), ',')))
    ORDER BY s.sale_num, t.towing_id, s.id
    OFFSET CASE WHEN page_number > 0 AND page_size > 0 THEN (page_number - 1) * page_size ELSE 0 END
    LIMIT CASE WHEN page_number > 0 AND page_size > 0 THEN page_size END
$$;
