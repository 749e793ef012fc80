-- Stand-ins for the SQL Server procedures of receiving, storage spaces, scanning, damages, the VIN check, the
-- searches and the tow record (DC_AIMSEntities, and TOWSEntities' SaveTow/UpdateTowingStatus on public_tows),
-- and the DMV owner lookup's SaveDMV/SaveDMVRequest1. All work on the shared tables of schema.sql.
-- How procedures become functions: see the top of stubs/SqlServer/Program.cs.

-- FI_VehicleDetail(@Towing_Id): the tow as TowDetail (TowDetailController GET and POST, CADCall.TowChangeStatus,
-- which needs exactly one row). Towed_Street_Name is the street the app sends back as TowedFrom.
CREATE OR REPLACE FUNCTION fi_vehicledetail(towing_id integer)
RETURNS TABLE ("Towing_Id" integer, "TCN" text, "Status" text, "Make_Id" integer, "Model_Id" integer, "Color_Id" integer,
  "VIN" text, "Tow_Date" text, "Storage_Id" integer, "Section_Id" integer, "Row_Id" integer, "Space_Id" integer,
  "Towed_From" text, "TAG" text, "Year" text, "Towed_Street_Name" text, "Other_Storage" text, "LocationName" text,
  "SectionName" text, "RowName" text, "SpaceName" text, "License_state" integer, "Vehicle_Type_Id" integer,
  "VehicleReceivedDate" text, "WreckerId" text, "VehicleTowedDate" text, "License_Year" integer, "License_Month" integer,
  "Tow_Crane_Type_Id" integer, "TowedFromLatitude" text, "TowedFromLongitude" text, "Towing_Reason_Id" integer,
  "Is_ExtraLabFee" boolean, "Is_ExtraDistFee" boolean, "Unit" text, "Officer_Name" text, "OfficerBadge" text,
  "WreckerTypeId" integer, "TowedTo" integer, "TowedToOtherLoc" text, "AVAS" text, "ExtraHour" integer,
  "event_Id" text, "crash_Id" text, "case_Id" text)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, t.tcn, ss.description, t.make_id, t.model_id, t.color_id, t.vin,
           to_char(COALESCE(t.towed_date, t.dispatched_date, t.created_date), 'MM/DD/YYYY HH24:MI:SS'),
           COALESCE(t.storage_id, 0), t.section_id, t.row_id, t.space_id, t.towed_from, t.tag, t.year,
           COALESCE(t.towed_street_name, t.towed_from), t.other_storage, l.location_name, c.section_name, r.row_name,
           sp.space_name, COALESCE(t.license_state_id, 0), COALESCE(t.vehicle_type_id, 0),
           to_char(t.received_date, 'MM/DD/YYYY HH24:MI:SS'), t.wrecker_id::text, to_char(t.towed_date, 'MM/DD/YYYY HH24:MI:SS'),
           COALESCE(t.license_year, 0), COALESCE(t.license_month, 0), COALESCE(t.crane_type_id, 0), t.towed_from_lat,
           t.towed_from_long, COALESCE(t.towing_reason_id, 0), t.is_extra_lab_fee, t.is_extra_dist_fee, t.unit,
           t.officer_name, t.officer_badge, t.wrecker_type_id, t.towed_to, t.towed_to_other_loc, t.avas, t.extra_hour,
           t.event_id, t.crash_id, t.case_id
    FROM tows t
    LEFT JOIN storage_statuses ss ON ss.status_id = t.storage_status_id
    LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    LEFT JOIN storage_sections c ON c.section_id = t.section_id
    LEFT JOIN storage_rows r ON r.row_id = t.row_id
    LEFT JOIN storage_spaces sp ON sp.space_id = t.space_id
    WHERE t.towing_id = fi_vehicledetail.towing_id AND NOT t.delete_flag
$$;

-- The free space for a tow: the asked space when it is active, in the lot (if one is named) and held by no
-- other tow; else the tow's own space in that lot; else the first free space of the vehicle type (any type when
-- none is known) in the lot's non-auction sections. NULL when there is none.
CREATE OR REPLACE FUNCTION receiving_free_space(p_towing_id integer, p_space_id integer, p_lot integer, p_type integer)
RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT s FROM (
        SELECT sp.space_id AS s, 1 AS pref, 0 AS k1, 0 AS k2, 0 AS k3
        FROM storage_spaces sp JOIN storage_rows r USING (row_id) JOIN storage_sections c USING (section_id)
        WHERE sp.space_id = p_space_id AND sp.is_active AND (p_lot IS NULL OR c.storage_id = p_lot)
          AND NOT EXISTS (SELECT 1 FROM tows o WHERE o.space_id = sp.space_id AND o.towing_id <> p_towing_id)
        UNION ALL
        SELECT t.space_id, 2, 0, 0, 0
        FROM tows t JOIN storage_spaces sp ON sp.space_id = t.space_id JOIN storage_rows r ON r.row_id = sp.row_id
        JOIN storage_sections c ON c.section_id = r.section_id
        WHERE t.towing_id = p_towing_id AND (p_lot IS NULL OR c.storage_id = p_lot)
        UNION ALL
        SELECT sp.space_id, 3, c.storage_id, c.section_id, sp.space_id
        FROM storage_spaces sp JOIN storage_rows r USING (row_id) JOIN storage_sections c USING (section_id)
        WHERE sp.is_active AND NOT c.is_auction AND (p_lot IS NULL OR c.storage_id = p_lot)
          AND (p_type IS NULL OR sp.vehicle_type_id = p_type)
          AND NOT EXISTS (SELECT 1 FROM tows o WHERE o.space_id = sp.space_id)
    ) f ORDER BY pref, k1, k2, k3 LIMIT 1
$$;

-- Puts a tow in a space (lot, section, row and space from the layout), or out of any space when p_space_id is NULL.
CREATE OR REPLACE FUNCTION receiving_place(p_towing_id integer, p_space_id integer, p_user integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE tows t SET storage_id = COALESCE(c.storage_id, t.storage_id), section_id = c.section_id, row_id = r.row_id,
        space_id = sp.space_id, modified_by = COALESCE(p_user, t.modified_by), modified_date = now()
    FROM (SELECT 1) one
    LEFT JOIN storage_spaces sp ON sp.space_id = p_space_id
    LEFT JOIN storage_rows r ON r.row_id = sp.row_id
    LEFT JOIN storage_sections c ON c.section_id = r.section_id
    WHERE t.towing_id = p_towing_id
$$;

-- FI_Save_Receive_Vehicle (TowDetailController POST). Storage status 1 receives a tow into a lot: its details are
-- saved, it gets a space (receiving_free_space), its received date, and its dispatches' CAD state becomes 2
-- (Received: CADCall then closes the CAD event); with no free space it is received without a space and
-- ResultStatus is -2. Status 2 with Towing_Id 0 makes a new towed tow (new id and TCN); status 2 on an
-- existing tow saves its details as towed. An unknown tow, or status 1 without a tow, answers 0.
-- Ids sent as 0 mean "not given" and keep the stored value.
CREATE OR REPLACE FUNCTION fi_save_receive_vehicle(towing_id integer, storage_id integer, space_id integer,
  storage_status_id integer, colorid integer, makeid integer, modelid integer, year text, towed_from text, tag text,
  tcn text, vin text, userid integer, licensestateid integer, vehicletypeid integer, wreckerid integer,
  towtrucktype integer, regyear integer, regmonth integer, towedfromlat text, towedfromlong text, towreasonid integer,
  isextralabfee boolean, isextradistfee boolean, officer_name text, officerbadge text, unit text, wreckertypeid integer,
  towedto integer, towedtootherloc text, extrahour text, event_id text, crash_id text, case_id text,
  OUT resultstatus integer, OUT tcnout text, OUT receiveddatetimeout text, OUT tidout integer, OUT toweddatetimeout text)
LANGUAGE plpgsql AS $$
DECLARE
    v_id integer := NULLIF(fi_save_receive_vehicle.towing_id, 0);
    v_status integer := fi_save_receive_vehicle.storage_status_id;
    v_hours integer := CASE WHEN fi_save_receive_vehicle.extrahour ~ '^\s*\d+\s*$' THEN trim(fi_save_receive_vehicle.extrahour)::int END;
    v_lot integer;
    v_type integer;
    v_space integer;
BEGIN
    resultstatus := 0;
    IF v_id IS NULL AND v_status = 2 THEN
        INSERT INTO tows (storage_status_id, storage_id, vin, tag, license_state_id, license_year, license_month, year,
            make_id, model_id, color_id, vehicle_type_id, wrecker_id, crane_type_id, towing_reason_id, towed_from,
            towed_from_lat, towed_from_long, officer_name, officer_badge, unit, wrecker_type_id, towed_to,
            towed_to_other_loc, extra_hour, event_id, crash_id, case_id, is_extra_lab_fee, is_extra_dist_fee,
            towed_date, created_by)
        VALUES (2, NULLIF(fi_save_receive_vehicle.storage_id, 0), fi_save_receive_vehicle.vin, fi_save_receive_vehicle.tag,
            NULLIF(licensestateid, 0), NULLIF(regyear, 0), NULLIF(regmonth, 0), fi_save_receive_vehicle.year,
            NULLIF(makeid, 0), NULLIF(modelid, 0), NULLIF(colorid, 0), NULLIF(vehicletypeid, 0), NULLIF(wreckerid, 0),
            NULLIF(towtrucktype, 0), NULLIF(towreasonid, 0), fi_save_receive_vehicle.towed_from, towedfromlat,
            towedfromlong, fi_save_receive_vehicle.officer_name, officerbadge, fi_save_receive_vehicle.unit,
            NULLIF(wreckertypeid, 0), NULLIF(towedto, 0), towedtootherloc, v_hours, fi_save_receive_vehicle.event_id,
            fi_save_receive_vehicle.crash_id, fi_save_receive_vehicle.case_id, COALESCE(isextralabfee, false),
            COALESCE(isextradistfee, false), now(), userid)
        RETURNING tows.towing_id INTO v_id;
        resultstatus := 1;
    ELSIF v_id IS NOT NULL AND v_status IN (1, 2)
          AND EXISTS (SELECT 1 FROM tows t WHERE t.towing_id = v_id AND NOT t.delete_flag) THEN
        UPDATE tows t SET storage_status_id = v_status,
            storage_id = COALESCE(NULLIF(fi_save_receive_vehicle.storage_id, 0), t.storage_id),
            color_id = COALESCE(NULLIF(colorid, 0), t.color_id), make_id = COALESCE(NULLIF(makeid, 0), t.make_id),
            model_id = COALESCE(NULLIF(modelid, 0), t.model_id), year = COALESCE(fi_save_receive_vehicle.year, t.year),
            towed_from = COALESCE(fi_save_receive_vehicle.towed_from, t.towed_from),
            towed_street_name = CASE WHEN fi_save_receive_vehicle.towed_from IS NULL THEN t.towed_street_name END,
            tag = COALESCE(fi_save_receive_vehicle.tag, t.tag), vin = COALESCE(fi_save_receive_vehicle.vin, t.vin),
            license_state_id = COALESCE(NULLIF(licensestateid, 0), t.license_state_id),
            vehicle_type_id = COALESCE(NULLIF(vehicletypeid, 0), t.vehicle_type_id),
            wrecker_id = COALESCE(NULLIF(wreckerid, 0), t.wrecker_id),
            crane_type_id = COALESCE(NULLIF(towtrucktype, 0), t.crane_type_id),
            license_year = COALESCE(NULLIF(regyear, 0), t.license_year),
            license_month = COALESCE(NULLIF(regmonth, 0), t.license_month),
            towed_from_lat = COALESCE(towedfromlat, t.towed_from_lat), towed_from_long = COALESCE(towedfromlong, t.towed_from_long),
            towing_reason_id = COALESCE(NULLIF(towreasonid, 0), t.towing_reason_id),
            is_extra_lab_fee = COALESCE(isextralabfee, t.is_extra_lab_fee),
            is_extra_dist_fee = COALESCE(isextradistfee, t.is_extra_dist_fee),
            officer_name = COALESCE(fi_save_receive_vehicle.officer_name, t.officer_name),
            officer_badge = COALESCE(officerbadge, t.officer_badge), unit = COALESCE(fi_save_receive_vehicle.unit, t.unit),
            wrecker_type_id = COALESCE(NULLIF(wreckertypeid, 0), t.wrecker_type_id),
            towed_to = COALESCE(NULLIF(towedto, 0), t.towed_to), towed_to_other_loc = COALESCE(towedtootherloc, t.towed_to_other_loc),
            extra_hour = COALESCE(v_hours, t.extra_hour), event_id = COALESCE(fi_save_receive_vehicle.event_id, t.event_id),
            crash_id = COALESCE(fi_save_receive_vehicle.crash_id, t.crash_id), case_id = COALESCE(fi_save_receive_vehicle.case_id, t.case_id),
            towed_date = COALESCE(t.towed_date, now()),
            received_date = CASE WHEN v_status <> 1 THEN t.received_date
                                 WHEN t.storage_status_id = 1 THEN COALESCE(t.received_date, now()) ELSE now() END,
            modified_by = userid, modified_date = now()
        WHERE t.towing_id = v_id
        RETURNING t.storage_id, t.vehicle_type_id INTO v_lot, v_type;
        resultstatus := 1;
        IF v_status = 1 THEN
            v_space := receiving_free_space(v_id, NULLIF(fi_save_receive_vehicle.space_id, 0), v_lot, v_type);
            PERFORM receiving_place(v_id, v_space, userid);
            IF v_space IS NULL THEN
                UPDATE tows t SET storage_id = v_lot WHERE t.towing_id = v_id;
                resultstatus := -2;
            END IF;
            UPDATE dispatches d SET unit_status_id = 2, modified_by = userid, modified_date = now()
            WHERE d.towing_id = v_id AND d.unit_status_id < 2;
        END IF;
    ELSE
        RETURN;
    END IF;
    SELECT t.tcn, t.towing_id, to_char(t.received_date, 'MM/DD/YYYY HH24:MI:SS'), to_char(t.towed_date, 'MM/DD/YYYY HH24:MI:SS')
    INTO tcnout, tidout, receiveddatetimeout, toweddatetimeout
    FROM tows t WHERE t.towing_id = v_id;
END
$$;

-- Save_TCNBarCode(@Towing_Id, @Image_Content): the tow's TCN barcode GIF (TowDetailController POST,
-- DispatchController), replacing an earlier one.
CREATE OR REPLACE FUNCTION save_tcnbarcode(towing_id integer, image_content bytea)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tow_barcodes (towing_id, image_content) VALUES (save_tcnbarcode.towing_id, save_tcnbarcode.image_content)
    ON CONFLICT (towing_id) DO UPDATE SET image_content = EXCLUDED.image_content, created_date = now()
$$;

-- MobGetVehicleDetail(@TowingId): the tow's summary with names, as TOWSEntities.SaveTow and UpdateTowingStatus
-- take it (TowDetailController, AuctionController, ImpoundReleaseController, ReleasePaymentInfoController).
CREATE OR REPLACE FUNCTION mobgetvehicledetail(towingid integer)
RETURNS TABLE ("Towing_Id" integer, "LicensePlate" text, "StorageStatus" text, "LicenseState" text, "VIN" text,
  "Year" text, "MakeDescription" text, "ModelDescription" text, "StyleDescription" text, "VehicleTypeDescription" text,
  "StorageLotName" text, "TowCompanyName" text, "ReceivedDate" timestamp, "Tow_Date" text, "Storage_Status_Id" integer,
  "ReleasedDate" text)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, t.tag, ss.description, st.state_code, t.vin, t.year, mk.description, md.description,
           sy.description, vt.description, l.location_name, w.wrecker_name, t.received_date,
           to_char(COALESCE(t.towed_date, t.dispatched_date, t.created_date), 'MM/DD/YYYY HH24:MI:SS'), t.storage_status_id,
           to_char(COALESCE(t.released_date, rl.released_date), 'MM/DD/YYYY HH24:MI:SS')
    FROM tows t
    LEFT JOIN storage_statuses ss ON ss.status_id = t.storage_status_id
    LEFT JOIN states st ON st.state_id = t.license_state_id
    LEFT JOIN makes mk ON mk.make_id = t.make_id
    LEFT JOIN models md ON md.model_id = t.model_id
    LEFT JOIN styles sy ON sy.style_id = t.style_id
    LEFT JOIN vehicle_types vt ON vt.type_id = t.vehicle_type_id
    LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    LEFT JOIN wreckers w ON w.wrecker_id = t.wrecker_id
    LEFT JOIN releases rl ON rl.towing_id = t.towing_id
    WHERE t.towing_id = mobgetvehicledetail.towingid AND NOT t.delete_flag
$$;

-- The place of a tow as CurrentStorageLocation, with a status and message (FI_CurrentTowLoc, FI_SaveSpace).
CREATE OR REPLACE FUNCTION receiving_location(p_towing_id integer, p_status integer, p_message text)
RETURNS TABLE ("StorageLot" text, "Section" text, "Row" text, "Space" text, "Towing_Id" integer, "StatusId" integer,
  "Message" text)
LANGUAGE sql STABLE AS $$
    SELECT COALESCE(l.location_name, ''), COALESCE(c.section_name, ''), COALESCE(r.row_name, ''),
           COALESCE(sp.space_name, ''), t.towing_id, p_status, p_message
    FROM tows t
    LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    LEFT JOIN storage_sections c ON c.section_id = t.section_id
    LEFT JOIN storage_rows r ON r.row_id = t.row_id
    LEFT JOIN storage_spaces sp ON sp.space_id = t.space_id
    WHERE t.towing_id = p_towing_id AND NOT t.delete_flag
$$;

-- FI_CurrentTowLoc(@TowingId): where the tow is (CurrentStorageLocController GET); no row for an unknown tow.
CREATE OR REPLACE FUNCTION fi_currenttowloc(towingid integer)
RETURNS TABLE ("StorageLot" text, "Section" text, "Row" text, "Space" text, "Towing_Id" integer, "StatusId" integer,
  "Message" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM receiving_location(fi_currenttowloc.towingid, 1, 'Success')
$$;

-- FI_SaveSpace(@TowingId, @SpaceId): moves the tow to the space and answers its new place (CurrentStorageLocController
-- POST, which needs a row): StatusId 1 "Success"; 0 with the tow's unchanged place when the space is unknown,
-- inactive or held by another tow; 0 "No Record Found" for an unknown tow.
CREATE OR REPLACE FUNCTION fi_savespace(towingid integer, spaceid integer)
RETURNS TABLE ("StorageLot" text, "Section" text, "Row" text, "Space" text, "Towing_Id" integer, "StatusId" integer,
  "Message" text)
LANGUAGE plpgsql AS $$
BEGIN
    IF NOT EXISTS (SELECT 1 FROM tows t WHERE t.towing_id = fi_savespace.towingid AND NOT t.delete_flag) THEN
        RETURN QUERY SELECT ''::text, ''::text, ''::text, ''::text, fi_savespace.towingid, 0, 'No Record Found'::text;
    ELSIF receiving_free_space(fi_savespace.towingid, fi_savespace.spaceid, NULL, NULL) IS DISTINCT FROM fi_savespace.spaceid THEN
        RETURN QUERY SELECT * FROM receiving_location(fi_savespace.towingid, 0, 'Space is not available');
    ELSE
        PERFORM receiving_place(fi_savespace.towingid, fi_savespace.spaceid, NULL);
        RETURN QUERY SELECT * FROM receiving_location(fi_savespace.towingid, 1, 'Success');
    END IF;
END
$$;

-- FreeTowSpace(@TowingId, @OutStatus OUTPUT): frees the tow's space (its row and space go; lot and section stay);
-- OutStatus 1 when it held one, else 0 (RowSpaceController).
CREATE OR REPLACE FUNCTION freetowspace(towingid integer, OUT outstatus integer)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE tows t SET space_id = NULL, row_id = NULL, modified_date = now()
    WHERE t.towing_id = freetowspace.towingid AND t.space_id IS NOT NULL;
    outstatus := CASE WHEN FOUND THEN 1 ELSE 0 END;
END
$$;

-- GetFreeSpace(@TowingId, @vehicleTypeId, @StorageId): the lot's free spaces of the vehicle type (0: any type) in
-- its non-auction sections, with the tow's own space, in layout order (RowSpaceController).
CREATE OR REPLACE FUNCTION getfreespace(towingid integer, vehicletypeid integer, storageid integer)
RETURNS TABLE ("Space_Id" integer, "Space_Name" text, "Row_Id" integer, "Row_Name" text, "SectionId" integer,
  "SectionName" text)
LANGUAGE sql STABLE AS $$
    SELECT sp.space_id, sp.space_name, r.row_id, r.row_name, c.section_id, c.section_name
    FROM storage_spaces sp JOIN storage_rows r USING (row_id) JOIN storage_sections c USING (section_id)
    WHERE c.storage_id = getfreespace.storageid AND NOT c.is_auction AND sp.is_active
      AND (NULLIF(getfreespace.vehicletypeid, 0) IS NULL OR sp.vehicle_type_id = getfreespace.vehicletypeid)
      AND NOT EXISTS (SELECT 1 FROM tows o WHERE o.space_id = sp.space_id AND o.towing_id <> COALESCE(getfreespace.towingid, 0))
    ORDER BY c.section_id, r.row_id, sp.space_id
$$;

-- GetScanData(@TCN, @ScanType): the scanned tow (ScanningController): status, amount due (its Select_Rates1
-- charges less its payments), place and release. The scanned code is the TCN barcode, or the VIN when ScanType
-- is 'VIN'; a code used by several tows gives the latest.
CREATE OR REPLACE FUNCTION getscandata(tcn text, scantype text)
RETURNS TABLE ("Towing_Id" integer, "Storage_Status_Id" integer, "Status" text, "DueAmount" numeric,
  "Location_Name" text, "Section_Name" text, "Row_Name" text, "Space_Name" text, "StorageId" integer,
  "ReleaseDate" text, "Releaseby" text)
LANGUAGE plpgsql STABLE AS $$
DECLARE
    v_id integer;
BEGIN
    SELECT t.towing_id INTO v_id FROM tows t
    WHERE NOT t.delete_flag AND CASE WHEN upper(trim(getscandata.scantype)) = 'VIN' THEN upper(t.vin) = upper(trim(getscandata.tcn))
                                     ELSE upper(t.tcn) = upper(trim(getscandata.tcn)) END
    ORDER BY t.towing_id DESC LIMIT 1;
    IF v_id IS NULL THEN
        RETURN;
    END IF;
    RETURN QUERY
    SELECT t.towing_id, t.storage_status_id, ss.description,
           COALESCE((SELECT sum(r."Total") FROM select_rates1(v_id) r), 0)
             - COALESCE((SELECT sum(p.amount)::numeric FROM payments p WHERE p.towing_id = v_id), 0),
           l.location_name::text, c.section_name::text, w.row_name, sp.space_name::text, COALESCE(t.storage_id, 0),
           to_char(COALESCE(t.released_date, rl.released_date), 'MM/DD/YYYY HH24:MI:SS'), rl.released_by
    FROM tows t
    LEFT JOIN storage_statuses ss ON ss.status_id = t.storage_status_id
    LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    LEFT JOIN storage_sections c ON c.section_id = t.section_id
    LEFT JOIN storage_rows w ON w.row_id = t.row_id
    LEFT JOIN storage_spaces sp ON sp.space_id = t.space_id
    LEFT JOIN releases rl ON rl.towing_id = t.towing_id
    WHERE t.towing_id = v_id;
END
$$;

-- AuctionSection(@Storage_lot): the lot's auction sections (ScanningController); the list carries no tow
-- (Towing_Id 0).
CREATE OR REPLACE FUNCTION auctionsection(storage_lot integer)
RETURNS TABLE ("Section_Id" integer, "Section_Name" text, "Towing_Id" integer, "Storage_Id" integer)
LANGUAGE sql STABLE AS $$
    SELECT c.section_id, c.section_name, 0, c.storage_id FROM storage_sections c
    WHERE c.storage_id = auctionsection.storage_lot AND c.is_auction ORDER BY c.section_id
$$;

-- LotAuctionTransfer(@TransferType, @TowingId, @SpaceId, @SectionId, @ResultStatus OUTPUT) (ScanningController):
-- TransferType 'A...' (auction) moves the tow to an auction section, into its space SpaceId when one is given
-- (else into the section without a space); 'L...' (lot) moves it into the free space SpaceId of a non-auction
-- section. ResultStatus 1 when moved, 0 when the tow, space or section does not fit.
CREATE OR REPLACE FUNCTION lotauctiontransfer(transfertype text, towingid integer, spaceid integer, sectionid integer,
  OUT resultstatus integer)
LANGUAGE plpgsql AS $$
DECLARE
    v_auction boolean := CASE upper(left(trim(lotauctiontransfer.transfertype), 1)) WHEN 'A' THEN true WHEN 'L' THEN false END;
    v_space integer := NULLIF(lotauctiontransfer.spaceid, 0);
    v_section integer;
BEGIN
    resultstatus := 0;
    IF v_auction IS NULL OR NOT EXISTS (SELECT 1 FROM tows t WHERE t.towing_id = lotauctiontransfer.towingid AND NOT t.delete_flag) THEN
        RETURN;
    END IF;
    IF v_space IS NOT NULL THEN
        SELECT c.section_id INTO v_section
        FROM storage_spaces sp JOIN storage_rows r USING (row_id) JOIN storage_sections c USING (section_id)
        WHERE sp.space_id = v_space AND c.is_auction = v_auction
          AND (NULLIF(lotauctiontransfer.sectionid, 0) IS NULL OR c.section_id = lotauctiontransfer.sectionid)
          AND receiving_free_space(lotauctiontransfer.towingid, v_space, NULL, NULL) = v_space;
        IF v_section IS NULL THEN
            RETURN;
        END IF;
        PERFORM receiving_place(lotauctiontransfer.towingid, v_space, NULL);
    ELSIF v_auction THEN
        UPDATE tows t SET storage_id = c.storage_id, section_id = c.section_id, row_id = NULL, space_id = NULL,
            modified_date = now()
        FROM storage_sections c
        WHERE c.section_id = lotauctiontransfer.sectionid AND c.is_auction AND t.towing_id = lotauctiontransfer.towingid;
        IF NOT FOUND THEN
            RETURN;
        END IF;
    ELSE
        RETURN;
    END IF;
    resultstatus := 1;
END
$$;

-- FI_DamageDetails(@TowingId): the damages noted on a tow (DamageTypeController GET).
CREATE OR REPLACE FUNCTION fi_damagedetails(towingid integer)
RETURNS TABLE ("DamageNotedId" integer, "TowingId" integer, "DamageId" integer, "PartId" integer)
LANGUAGE sql STABLE AS $$
    SELECT d.damage_noted_id, d.towing_id, d.damage_id, d.part_id FROM tow_damages d
    WHERE d.towing_id = fi_damagedetails.towingid ORDER BY d.damage_noted_id
$$;

-- FI_SaveDamages(@TowingId, @DamageId, @PartId, @UserId): notes one damage of a part on a tow, once
-- (DamageTypeController POST, once per damage).
CREATE OR REPLACE FUNCTION fi_savedamages(towingid integer, damageid integer, partid integer, userid integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tow_damages (towing_id, damage_id, part_id, created_by)
    SELECT fi_savedamages.towingid, fi_savedamages.damageid, fi_savedamages.partid, NULLIF(fi_savedamages.userid, 0)
    WHERE NOT EXISTS (SELECT 1 FROM tow_damages d WHERE d.towing_id = fi_savedamages.towingid
                      AND d.damage_id = fi_savedamages.damageid AND d.part_id = fi_savedamages.partid)
$$;

-- Mob_CheckVIN(@VIN) (VIN_CheckController): a VIN on a tow answers the latest such tow's make, model, year, TCN
-- and plate with "VIN Found"; an unknown VIN answers "VIN Not Found" with no vehicle.
CREATE OR REPLACE FUNCTION mob_checkvin(vin text)
RETURNS TABLE ("Make_Id" integer, "Model_Id" integer, "Year" text, "Message" text, "TCN" text, "VIN" text,
  "LicPlateNum" text)
LANGUAGE sql STABLE AS $$
    SELECT * FROM (
        SELECT t.make_id, COALESCE(t.model_id, 0), t.year, 'VIN Found'::text, t.tcn, t.vin, t.tag
        FROM tows t WHERE upper(t.vin) = upper(trim(mob_checkvin.vin)) AND NOT t.delete_flag
        ORDER BY t.towing_id DESC LIMIT 1) f
    UNION ALL
    SELECT NULL, 0, NULL, 'VIN Not Found', NULL, mob_checkvin.vin, NULL
    WHERE NOT EXISTS (SELECT 1 FROM tows t WHERE upper(t.vin) = upper(trim(mob_checkvin.vin)) AND NOT t.delete_flag)
$$;

-- The tows as SearchTows rows (FI_IncomingTows, FI_SearchTow). Space_Id is the space's name.
CREATE OR REPLACE VIEW receiving_search_tows AS
    SELECT t.towing_id AS "Towing_Id", t.tag AS "TAG", mk.description AS "Make", md.description AS "Model",
           co.description AS "Color", to_char(COALESCE(t.towed_date, t.dispatched_date, t.created_date), 'MM/DD/YYYY HH24:MI:SS') AS "Tow_Date",
           t.vin AS "VIN", t.tcn::text AS "TCN", ss.description AS "Status", tr.description::text AS "Tow_Reason",
           trim(concat_ws(' ', u.first_name, u.last_name))::text AS "Created_Name", sp.space_name::text AS "Space_Id",
           to_char(t.created_date, 'MM/DD/YYYY HH24:MI:SS') AS "Created_Date", w.wrecker_name::text AS "WreckerName",
           l.location_name::text AS "Storage_Location", t.towed_from AS "Towed_From", t.event_id AS "event_Id",
           t.crash_id AS "crash_Id", t.case_id AS "case_Id",
           t.storage_status_id, t.storage_id, t.towed_location_type_id, COALESCE(t.towed_date, t.dispatched_date, t.created_date) AS tow_date
    FROM tows t
    LEFT JOIN makes mk ON mk.make_id = t.make_id
    LEFT JOIN models md ON md.model_id = t.model_id
    LEFT JOIN colors co ON co.color_id = t.color_id
    LEFT JOIN storage_statuses ss ON ss.status_id = t.storage_status_id
    LEFT JOIN towing_reasons tr ON tr.towing_reason_id = t.towing_reason_id
    LEFT JOIN users u ON u.user_id = t.created_by
    LEFT JOIN storage_spaces sp ON sp.space_id = t.space_id
    LEFT JOIN wreckers w ON w.wrecker_id = t.wrecker_id
    LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    WHERE NOT t.delete_flag;

-- FI_IncomingTows (IncomingTowsController): tows on their way to a lot (dispatched or towed, not received), whose
-- dispatch was not cancelled; newest first.
CREATE OR REPLACE FUNCTION fi_incomingtows()
RETURNS TABLE ("Towing_Id" integer, "TAG" text, "Make" text, "Model" text, "Color" text, "Tow_Date" text, "VIN" text,
  "TCN" text, "Status" text, "Tow_Reason" text, "Created_Name" text, "Space_Id" text, "Created_Date" text,
  "WreckerName" text, "Storage_Location" text, "Towed_From" text, "event_Id" text, "crash_Id" text, "case_Id" text)
LANGUAGE sql STABLE AS $$
    SELECT "Towing_Id", "TAG", "Make", "Model", "Color", "Tow_Date", "VIN", "TCN", "Status", "Tow_Reason", "Created_Name",
           "Space_Id", "Created_Date", "WreckerName", "Storage_Location", "Towed_From", "event_Id", "crash_Id", "case_Id"
    FROM receiving_search_tows s
    WHERE s.storage_status_id IN (2, 3)
      AND NOT EXISTS (SELECT 1 FROM dispatches d WHERE d.towing_id = s."Towing_Id" AND d.status_id = 7)
    ORDER BY s."Towing_Id" DESC
$$;

-- FI_SearchTow (SearchTowsController): tows matching every criterion given (empty ones are left out): plate, VIN
-- and TCN contain the text; tow date from/to (dates); LocationId one or more storage lot ids (comma separated);
-- LocType a towed-location type id; status id (0 = any); event, crash and case numbers equal. Newest first.
CREATE OR REPLACE FUNCTION fi_searchtow(tag text, vin text, tcn text, towstartdate text, towenddate text,
  locationid text, loctype text, storage_status_id integer, event_id text, crash_id text, case_id text)
RETURNS TABLE ("Towing_Id" integer, "TAG" text, "Make" text, "Model" text, "Color" text, "Tow_Date" text, "VIN" text,
  "TCN" text, "Status" text, "Tow_Reason" text, "Created_Name" text, "Space_Id" text, "Created_Date" text,
  "WreckerName" text, "Storage_Location" text, "Towed_From" text, "event_Id" text, "crash_Id" text, "case_Id" text)
LANGUAGE sql STABLE AS $$
    SELECT s."Towing_Id", s."TAG", s."Make", s."Model", s."Color", s."Tow_Date", s."VIN", s."TCN", s."Status", s."Tow_Reason",
           s."Created_Name", s."Space_Id", s."Created_Date", s."WreckerName", s."Storage_Location", s."Towed_From",
           s."event_Id", s."crash_Id", s."case_Id"
    FROM receiving_search_tows s
    WHERE (NULLIF(trim(fi_searchtow.tag), '') IS NULL OR s."TAG" ILIKE '%' || trim(fi_searchtow.tag) || '%')
      AND (NULLIF(trim(fi_searchtow.vin), '') IS NULL OR s."VIN" ILIKE '%' || trim(fi_searchtow.vin) || '%')
      AND (NULLIF(trim(fi_searchtow.tcn), '') IS NULL OR s."TCN" ILIKE '%' || trim(fi_searchtow.tcn) || '%')
      AND (NULLIF(trim(towstartdate), '') IS NULL OR s.tow_date >= trim(towstartdate)::date)
      AND (NULLIF(trim(towenddate), '') IS NULL OR s.tow_date < trim(towenddate)::date + 1)
      AND (NULLIF(trim(locationid), '') IS NULL OR s.storage_id::text = ANY (string_to_array(replace(locationid, ' ', ''), ',')))
      AND (NULLIF(trim(loctype), '') IS NULL OR s.towed_location_type_id::text = trim(loctype))
      AND (NULLIF(fi_searchtow.storage_status_id, 0) IS NULL OR s.storage_status_id = fi_searchtow.storage_status_id)
      AND (NULLIF(trim(fi_searchtow.event_id), '') IS NULL OR upper(s."event_Id") = upper(trim(fi_searchtow.event_id)))
      AND (NULLIF(trim(fi_searchtow.crash_id), '') IS NULL OR upper(s."crash_Id") = upper(trim(fi_searchtow.crash_id)))
      AND (NULLIF(trim(fi_searchtow.case_id), '') IS NULL OR upper(s."case_Id") = upper(trim(fi_searchtow.case_id)))
    ORDER BY s."Towing_Id" DESC
$$;

-- GetTowedCitizen(@vehPlateNum, @vehVinNum) (SearchTowedVehicle/GetTowedCitizen, for the vehicle's owner): the
-- latest tow with that plate and VIN (an empty one is not compared; both empty finds nothing), with its lot's
-- address and phone and the VIN masked but for its last four characters.
CREATE OR REPLACE FUNCTION gettowedcitizen(vehplatenum text, vehvinnum text)
RETURNS TABLE ("Towing_Id" integer, "Phone" text, "Line2" text, "StorageStatusId" integer, "RecordTypeId" integer,
  "LicStateName" text, "Vin" text, "LicensePlate" text, "TowedDate" text, "ReceivedDate" text, "ReleasedDate" text,
  "StorageLocation" text, "StorageStatus" text, "StorageLotAddress" text, "towed_Street_name" text, "Is_Blocked" text,
  "Hold_Released" text, "MaskedVin" text)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, l.phone, concat_ws(', ', l.city, trim(concat_ws(' ', ls.state_code, l.zip))), t.storage_status_id,
           t.record_type_id, st.state_name, t.vin, t.tag, to_char(t.towed_date, 'MM/DD/YYYY HH24:MI:SS'),
           to_char(t.received_date, 'MM/DD/YYYY HH24:MI:SS'), to_char(COALESCE(t.released_date, rl.released_date), 'MM/DD/YYYY HH24:MI:SS'),
           l.location_name, ss.description, l.address, COALESCE(t.towed_street_name, t.towed_from),
           CASE WHEN t.is_blocked THEN 'Yes' ELSE 'No' END, CASE WHEN t.hold_released THEN 'Yes' ELSE 'No' END,
           repeat('*', greatest(length(t.vin) - 4, 0)) || right(t.vin, 4)
    FROM tows t
    LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    LEFT JOIN states ls ON ls.state_id = l.state_id
    LEFT JOIN states st ON st.state_id = t.license_state_id
    LEFT JOIN storage_statuses ss ON ss.status_id = t.storage_status_id
    LEFT JOIN releases rl ON rl.towing_id = t.towing_id
    WHERE NOT t.delete_flag
      AND (NULLIF(trim(vehplatenum), '') IS NOT NULL OR NULLIF(trim(vehvinnum), '') IS NOT NULL)
      AND (NULLIF(trim(vehplatenum), '') IS NULL OR upper(t.tag) = upper(trim(vehplatenum)))
      AND (NULLIF(trim(vehvinnum), '') IS NULL OR upper(t.vin) = upper(trim(vehvinnum)))
    ORDER BY t.towing_id DESC LIMIT 1
$$;

-- SearchTow (SearchTowedVehicle/SearchTow): one page (page_number from 1, page_size rows; all rows when no size) of
-- the tows matching every criterion given (empty ones are left out), sorted by SortColumn (a result column;
-- default Towing_Id) in SortOrder (asc/desc), with the count of all matches. Names match ids or descriptions;
-- plate, VIN, impound number, driver, owner, requester, creator and towed-from contain the text; dates are tow
-- dates (Start/End) and the received day; storageId is one or more lot ids (comma separated). storage_Cat has no
-- counterpart in the data model and is not used.
CREATE OR REPLACE FUNCTION searchtow(page_number integer, page_size integer, sortcolumn text, sortorder text,
  storageid text, vehplatenum text, vehvinnum text, make text, year text, topcolor text, start_date text,
  end_date text, towreason text, is_blocked text, tow_status text, impound_num text, storage_cat text,
  driver_name text, owner_name text, wrecker_id integer, requested_by text, created_by text, towedfrom text,
  receiveddate text, storagestatus text, violationnum text)
RETURNS TABLE ("Towing_Id" integer, "ICN" text, "Status" text, "License_Plate" text, "Vin" text, "Make" text,
  "Model" text, "Year" text, "Received_Date" text, "Is_Blocked" text, "Tow_Reason" text, "Towed_From" text,
  "Is_Stolen" text, "TotalCount" integer)
LANGUAGE sql STABLE AS $$
    WITH f AS (
        SELECT t.towing_id, t.tcn::text AS icn, ss.description AS status, t.tag, t.vin, mk.description AS make,
               md.description AS model, t.year, t.received_date, t.is_blocked, tr.description::text AS tow_reason,
               t.towed_from, t.is_stolen
        FROM tows t
        LEFT JOIN storage_statuses ss ON ss.status_id = t.storage_status_id
        LEFT JOIN makes mk ON mk.make_id = t.make_id
        LEFT JOIN models md ON md.model_id = t.model_id
        LEFT JOIN colors co ON co.color_id = t.color_id
        LEFT JOIN towing_reasons tr ON tr.towing_reason_id = t.towing_reason_id
        LEFT JOIN users u ON u.user_id = t.created_by
        WHERE NOT t.delete_flag
          AND (NULLIF(trim(storageid), '') IS NULL OR t.storage_id::text = ANY (string_to_array(replace(storageid, ' ', ''), ',')))
          AND (NULLIF(trim(vehplatenum), '') IS NULL OR t.tag ILIKE '%' || trim(vehplatenum) || '%')
          AND (NULLIF(trim(vehvinnum), '') IS NULL OR t.vin ILIKE '%' || trim(vehvinnum) || '%')
          AND (NULLIF(trim(searchtow.make), '') IS NULL OR t.make_id::text = trim(searchtow.make) OR mk.description ILIKE trim(searchtow.make))
          AND (NULLIF(trim(searchtow.year), '') IS NULL OR t.year = trim(searchtow.year))
          AND (NULLIF(trim(topcolor), '') IS NULL OR t.color_id::text = trim(topcolor) OR co.description ILIKE trim(topcolor))
          AND (NULLIF(trim(start_date), '') IS NULL OR COALESCE(t.towed_date, t.created_date) >= trim(start_date)::date)
          AND (NULLIF(trim(end_date), '') IS NULL OR COALESCE(t.towed_date, t.created_date) < trim(end_date)::date + 1)
          AND (NULLIF(trim(towreason), '') IS NULL OR t.towing_reason_id::text = trim(towreason) OR tr.description ILIKE trim(towreason))
          AND (NULLIF(trim(searchtow.is_blocked), '') IS NULL OR t.is_blocked = (lower(trim(searchtow.is_blocked)) IN ('1', 'true', 'yes')))
          AND (NULLIF(trim(tow_status), '') IS NULL OR t.storage_status_id::text = trim(tow_status)
               OR ss.description ILIKE trim(tow_status) OR ss.code ILIKE trim(tow_status))
          AND (NULLIF(trim(storagestatus), '') IS NULL OR t.storage_status_id::text = trim(storagestatus)
               OR ss.description ILIKE trim(storagestatus) OR ss.code ILIKE trim(storagestatus))
          AND (NULLIF(trim(searchtow.impound_num), '') IS NULL OR t.impound_num ILIKE '%' || trim(searchtow.impound_num) || '%')
          AND (NULLIF(trim(driver_name), '') IS NULL
               OR concat_ws(' ', t.vehicle_driver_first_name, t.vehicle_driver_last_name) ILIKE '%' || trim(driver_name) || '%')
          AND (NULLIF(trim(owner_name), '') IS NULL OR EXISTS (SELECT 1 FROM tow_names n WHERE n.towing_id = t.towing_id
               AND n.name_type = 'O' AND n.name ILIKE '%' || trim(owner_name) || '%'))
          AND (NULLIF(searchtow.wrecker_id, 0) IS NULL OR t.wrecker_id = searchtow.wrecker_id)
          AND (NULLIF(trim(requested_by), '') IS NULL OR EXISTS (SELECT 1 FROM dispatches d WHERE d.towing_id = t.towing_id
               AND d.requester_name ILIKE '%' || trim(requested_by) || '%'))
          AND (NULLIF(trim(searchtow.created_by), '') IS NULL OR u.user_name ILIKE trim(searchtow.created_by)
               OR concat_ws(' ', u.first_name, u.last_name) ILIKE '%' || trim(searchtow.created_by) || '%')
          AND (NULLIF(trim(towedfrom), '') IS NULL OR t.towed_from ILIKE '%' || trim(towedfrom) || '%')
          AND (NULLIF(trim(receiveddate), '') IS NULL OR t.received_date::date = trim(receiveddate)::date)
          AND (NULLIF(trim(violationnum), '') IS NULL OR EXISTS (SELECT 1 FROM dispatches d WHERE d.towing_id = t.towing_id
               AND upper(d.ticket_number) = upper(trim(violationnum))))
    ), k AS (
        SELECT f.*, count(*) OVER () AS total,
               CASE lower(trim(sortcolumn))
                   WHEN 'icn' THEN icn WHEN 'status' THEN status WHEN 'license_plate' THEN tag WHEN 'vin' THEN vin
                   WHEN 'make' THEN f.make WHEN 'model' THEN model WHEN 'year' THEN lpad(f.year, 4, '0')
                   WHEN 'received_date' THEN to_char(received_date, 'YYYYMMDDHH24MISS')
                   WHEN 'is_blocked' THEN f.is_blocked::text WHEN 'tow_reason' THEN tow_reason
                   WHEN 'towed_from' THEN f.towed_from WHEN 'is_stolen' THEN is_stolen::text
                   ELSE lpad(towing_id::text, 10, '0') END AS sort_key
        FROM f
    )
    SELECT towing_id, icn, status, tag, vin, k.make, model, k.year, to_char(received_date, 'MM/DD/YYYY HH24:MI:SS'),
           CASE WHEN k.is_blocked THEN 'Yes' ELSE 'No' END, tow_reason, k.towed_from,
           CASE WHEN is_stolen THEN 'Yes' ELSE 'No' END, total::int
    FROM k
    ORDER BY CASE WHEN lower(trim(sortorder)) = 'desc' THEN sort_key END DESC NULLS LAST,
             CASE WHEN lower(trim(sortorder)) = 'desc' THEN NULL ELSE sort_key END ASC NULLS LAST, towing_id DESC
    OFFSET CASE WHEN COALESCE(page_size, 0) > 0 THEN (greatest(COALESCE(page_number, 1), 1) - 1) * page_size ELSE 0 END
    LIMIT CASE WHEN COALESCE(page_size, 0) > 0 THEN page_size END
$$;

-- GetVehicleDetail(@TowingId) (SearchTowedVehicle/GetVehicleDetail): the vehicle, its hold, received date and time,
-- notice date, auction date (of its active auction) and fees (the sum of its Select_Rates1 charges).
CREATE OR REPLACE FUNCTION getvehicledetail(towingid integer)
RETURNS TABLE ("Vehicle_vinnum" text, "License_plateNum" text, "License_Year" text, "License_Month" text,
  "Year_Of_Make" text, "Make" text, "Model" text, "State_Code" text, "Hold" text, "HoldReason" text, "Division" text,
  "Hold_Date" text, "Fees" numeric, "VehicleDriverName" text, "Vehicle_Received_Date" text, "Vehicle_Received_Time" text,
  "Received_Date_Time" text, "Notification_Date" text, "Auction_Date" text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY
    SELECT t.vin::text, t.tag::text, t.license_year::text, t.license_month::text, t.year::text, mk.description, md.description,
           st.state_code, CASE WHEN t.is_hold AND NOT t.hold_released THEN 'Yes' ELSE 'No' END, t.hold_reason, t.division,
           to_char(t.hold_date, 'MM/DD/YYYY HH24:MI:SS'),
           COALESCE((SELECT sum(r."Total") FROM select_rates1(t.towing_id) r), 0)::numeric,
           NULLIF(trim(concat_ws(' ', t.vehicle_driver_first_name, t.vehicle_driver_last_name)), ''),
           to_char(t.received_date, 'MM/DD/YYYY'), to_char(t.received_date, 'HH24:MI'),
           to_char(t.received_date, 'MM/DD/YYYY HH24:MI:SS'),
           to_char(COALESCE(t.notification_date, (SELECT min(n.notification_date) FROM tow_names n WHERE n.towing_id = t.towing_id)), 'MM/DD/YYYY'),
           (SELECT to_char(a.auction_date, 'MM/DD/YYYY HH24:MI') FROM auction_schedules s JOIN auctions a USING (auction_id)
            WHERE s.towing_id = t.towing_id AND s.is_active ORDER BY a.auction_date DESC LIMIT 1)
    FROM tows t
    LEFT JOIN makes mk ON mk.make_id = t.make_id
    LEFT JOIN models md ON md.model_id = t.model_id
    LEFT JOIN states st ON st.state_id = t.license_state_id
    WHERE t.towing_id = getvehicledetail.towingid AND NOT t.delete_flag;
END
$$;

-- GetOwnerDetails / GetLienDetails(@TowingId) (SearchTowedVehicle/GetVehicleDetail): the tow's owners ('O') and lien
-- holders ('L') in the order they were recorded.
CREATE OR REPLACE FUNCTION getownerdetails(towingid integer)
RETURNS TABLE ("Name" text, "Address1" text)
LANGUAGE sql STABLE AS $$
    SELECT n.name, n.address1 FROM tow_names n WHERE n.towing_id = getownerdetails.towingid AND n.name_type = 'O' ORDER BY n.name_id
$$;
CREATE OR REPLACE FUNCTION getliendetails(towingid integer)
RETURNS TABLE ("Name" text, "Address1" text)
LANGUAGE sql STABLE AS $$
    SELECT n.name, n.address1 FROM tow_names n WHERE n.towing_id = getliendetails.towingid AND n.name_type = 'L' ORDER BY n.name_id
$$;

-- GetVehicleDetails(@TowingId) (SearchTowedVehicle/GetTowedVehicleDetails): the street it was towed from and its
-- blocked and hold-released flags.
CREATE OR REPLACE FUNCTION getvehicledetails(towingid integer)
RETURNS TABLE ("towed_Street_name" text, "Is_Blocked" text, "Hold_Released" text)
LANGUAGE sql STABLE AS $$
    SELECT COALESCE(t.towed_street_name, t.towed_from), CASE WHEN t.is_blocked THEN 'Yes' ELSE 'No' END,
           CASE WHEN t.hold_released THEN 'Yes' ELSE 'No' END
    FROM tows t WHERE t.towing_id = getvehicledetails.towingid AND NOT t.delete_flag
$$;

-- TOWSEntities SaveTow (TowController tow/SaveTowDetails, TowDetailController after a receive): records the tow in
-- public_tows by (SystemId, TowingId), updating the row the pair already has; TowIdOut = its tow_id.
CREATE OR REPLACE FUNCTION savetow(licenseplate text, referenceid integer, systemid integer, storagestatus text,
  licstate text, vin text, year integer, make text, othermake text, model text, othermodel text, style text,
  otherstyle text, vehicletype text, othervehicletype text, storagelot text, otherstoragelot text, towcompany text,
  recordtype text, toweddate text, receiveddate text, releaseddate text, towingid integer, OUT towidout integer)
LANGUAGE sql AS $$
    INSERT INTO public_tows AS p (system_id, towing_id, reference_id, license_plate, lic_state, vin, year, make, other_make,
        model, other_model, style, other_style, vehicle_type, other_vehicle_type, storage_lot, other_storage_lot,
        tow_company, record_type, storage_status, towed_date, received_date, released_date)
    VALUES (COALESCE(systemid, 0), towingid, referenceid, licenseplate, licstate, savetow.vin, savetow.year, savetow.make,
        othermake, savetow.model, othermodel, savetow.style, otherstyle, vehicletype, othervehicletype, storagelot,
        otherstoragelot, towcompany, recordtype, storagestatus, toweddate, receiveddate, releaseddate)
    ON CONFLICT (system_id, towing_id) DO UPDATE SET reference_id = EXCLUDED.reference_id,
        license_plate = EXCLUDED.license_plate, lic_state = EXCLUDED.lic_state, vin = EXCLUDED.vin, year = EXCLUDED.year,
        make = EXCLUDED.make, other_make = EXCLUDED.other_make, model = EXCLUDED.model, other_model = EXCLUDED.other_model,
        style = EXCLUDED.style, other_style = EXCLUDED.other_style, vehicle_type = EXCLUDED.vehicle_type,
        other_vehicle_type = EXCLUDED.other_vehicle_type, storage_lot = EXCLUDED.storage_lot,
        other_storage_lot = EXCLUDED.other_storage_lot, tow_company = EXCLUDED.tow_company,
        record_type = EXCLUDED.record_type, storage_status = EXCLUDED.storage_status, towed_date = EXCLUDED.towed_date,
        received_date = EXCLUDED.received_date, released_date = EXCLUDED.released_date, modified_date = now()
    RETURNING p.tow_id
$$;

-- TOWSEntities UpdateTowingStatus (TowController tow/UpdateTowingStatus, and after a release, sale or impound
-- release): the status id and date (text; now when empty) of the (SystemId, TowingId) record.
CREATE OR REPLACE FUNCTION updatetowingstatus(towingid integer, status integer, systemid integer, date text)
RETURNS void LANGUAGE sql AS $$
    UPDATE public_tows p SET status_id = updatetowingstatus.status,
        status_date = COALESCE(NULLIF(trim(updatetowingstatus.date), '')::timestamp, now()), modified_date = now()
    WHERE p.system_id = updatetowingstatus.systemid AND p.towing_id = updatetowingstatus.towingid
$$;

-- SaveDMV(@Description, @TowingId, @DMVIDOut) (OwnerController): keeps the DMV site's raw answer for the tow.
CREATE OR REPLACE FUNCTION savedmv(description text, towingid integer, dmvidout integer DEFAULT NULL)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO dmv_responses (towing_id, description) VALUES (NULLIF(savedmv.towingid, 0), savedmv.description)
$$;

-- SaveDMVRequest1 (OwnerController): keeps the DMV answer as parsed; on the tow, records the owners ('O', the
-- second owner too) and lien holder ('L') not yet recorded and marks it stolen when the DMV says so; answers the
-- vehicle with the make, model, colour and style ids whose names match the DMV's (which may be abbreviated).
CREATE OR REPLACE FUNCTION savedmvrequest1(licenseplate text, vin text, licensemonth text, licenseyear text, make text,
  model text, year text, color text, style text, ownername text, owneraddress1 text, owneraddress2 text, lienname text,
  lienaddress1 text, lienaddress2 text, response text, secondownername text, secondowneraddress1 text,
  secondowneraddress2 text, towingid integer, is_stolen boolean, userid integer)
RETURNS TABLE ("LicensePlate" text, "Vin" text, "LicenseYear" text, "LicenseMonth" text, "Year" text, "Make" text,
  "Model" text, "OwnerName" text, "OwnerAddress1" text, "OwnerAddress2" text, "LienName" text, "LienAddress1" text,
  "LienAddress2" text, "MakeId" integer, "ModelId" integer, "Veh_Body_Color" integer, "StyleId" integer)
LANGUAGE plpgsql AS $$
DECLARE
    v_tow integer := (SELECT t.towing_id FROM tows t WHERE t.towing_id = savedmvrequest1.towingid);
    v_make integer := (SELECT m.make_id FROM makes m WHERE NULLIF(trim(savedmvrequest1.make), '') IS NOT NULL
                       AND upper(m.description) LIKE upper(trim(savedmvrequest1.make)) || '%' ORDER BY m.make_id LIMIT 1);
BEGIN
    INSERT INTO dmv_requests (towing_id, user_id, license_plate, vin, license_month, license_year, make, model, year, color,
        style, owner_name, owner_address1, owner_address2, second_owner_name, second_owner_address1, second_owner_address2,
        lien_name, lien_address1, lien_address2, response, is_stolen)
    VALUES (v_tow, NULLIF(userid, 0), licenseplate, savedmvrequest1.vin, licensemonth, licenseyear, savedmvrequest1.make,
        savedmvrequest1.model, savedmvrequest1.year, color, savedmvrequest1.style, ownername, owneraddress1, owneraddress2,
        secondownername, secondowneraddress1, secondowneraddress2, lienname, lienaddress1, lienaddress2, response,
        savedmvrequest1.is_stolen);
    IF v_tow IS NOT NULL THEN
        INSERT INTO tow_names (towing_id, name_type, name, address1, address2)
        SELECT v_tow, n.type, trim(n.name), n.a1, n.a2
        FROM (VALUES ('O', ownername, owneraddress1, owneraddress2), ('O', secondownername, secondowneraddress1, secondowneraddress2),
                     ('L', lienname, lienaddress1, lienaddress2)) n(type, name, a1, a2)
        WHERE NULLIF(trim(n.name), '') IS NOT NULL
          AND NOT EXISTS (SELECT 1 FROM tow_names o WHERE o.towing_id = v_tow AND o.name_type = n.type AND upper(o.name) = upper(trim(n.name)));
        IF savedmvrequest1.is_stolen THEN
            UPDATE tows t SET is_stolen = true, modified_by = NULLIF(userid, 0), modified_date = now() WHERE t.towing_id = v_tow;
        END IF;
    END IF;
    RETURN QUERY SELECT licenseplate, savedmvrequest1.vin, licenseyear, licensemonth, savedmvrequest1.year, savedmvrequest1.make,
        savedmvrequest1.model, ownername, owneraddress1, owneraddress2, lienname, lienaddress1, lienaddress2, v_make,
        (SELECT m.model_id FROM models m WHERE m.make_id = v_make AND NULLIF(trim(savedmvrequest1.model), '') IS NOT NULL
         AND upper(m.description) LIKE upper(trim(savedmvrequest1.model)) || '%' ORDER BY m.model_id LIMIT 1),
        (SELECT c.color_id FROM colors c WHERE NULLIF(trim(color), '') IS NOT NULL
         AND upper(c.description) LIKE upper(trim(color)) || '%' ORDER BY c.color_id LIMIT 1),
        (SELECT s.style_id FROM styles s WHERE NULLIF(trim(savedmvrequest1.style), '') IS NOT NULL
         AND upper(s.description) LIKE upper(trim(savedmvrequest1.style)) || '%' ORDER BY s.style_id LIMIT 1);
END
$$;
