-- Stand-ins for the SQL Server procedures of dispatch: dispatching a tow and its status changes
-- (DispatchController), workflow and tow-module intake (DispatchController, TowModuleController), the CAD
-- call's readers (CADCall, TowModuleCADCall), drivers (DriverLocationController, DriverRouteController),
-- wrecker notifications (WreckersController) and the tow rotation (TowRotationController, dbo.SetRotations).
-- Tables and seed rows: schema.sql; Save_TCNBarCode (WTSaveNewTow's barcode) is in receiving.sql. Every dispatch's
-- agency_guid is its tow's tow_guid (or the GUID the workflow sent): SaveDispatchStatusByRecord and SP_UpdateETA find
-- the dispatch by it.

-- A text date as the program sends it; NULL when empty or not a date.
CREATE OR REPLACE FUNCTION dispatch_ts(v text) RETURNS timestamp LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN NULLIF(trim(v), '')::timestamp;
EXCEPTION WHEN others THEN
    RETURN NULL;
END $$;

-- A dispatch's status change: the status, the time stamp the status stands for, the tow's towed state when the
-- truck departs the scene, the log row and a notification for the tow company.
CREATE OR REPLACE FUNCTION dispatch_set_status(p_dispatch_id integer, p_status_id integer, p_at timestamp,
    p_reason text, p_by text) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    d dispatches;
    v_at timestamp := COALESCE(p_at, now());
BEGIN
    UPDATE dispatches SET status_id = p_status_id,
        accept_date_time = CASE WHEN p_status_id = 2 THEN v_at ELSE accept_date_time END,
        dispatch_arrival_date_time = CASE WHEN p_status_id = 3 THEN v_at ELSE dispatch_arrival_date_time END,
        dispatch_depart_date_time = CASE WHEN p_status_id = 4 THEN v_at ELSE dispatch_depart_date_time END,
        delivery_arrival_date_time = CASE WHEN p_status_id = 6 THEN v_at ELSE delivery_arrival_date_time END,
        rejected_reason = CASE WHEN p_status_id = 5 THEN p_reason ELSE rejected_reason END,
        tow_rejection_flag = CASE WHEN p_status_id = 5 THEN 1 ELSE tow_rejection_flag END,
        modified_date = now()
    WHERE dispatch_id = p_dispatch_id RETURNING * INTO d;
    IF d.dispatch_id IS NULL THEN
        RAISE EXCEPTION 'Dispatch % not found', p_dispatch_id;
    END IF;
    IF p_status_id = 4 THEN
        UPDATE tows SET storage_status_id = 2, towed_date = v_at WHERE towing_id = d.towing_id AND storage_status_id = 3;
    END IF;
    INSERT INTO dispatch_status_log (dispatch_id, status_id, status_date, reason, modified_by)
    VALUES (p_dispatch_id, p_status_id, v_at, p_reason, p_by);
    INSERT INTO request_notifications (dispatch_id, towing_id, wrecker_id, status_id, note)
    VALUES (p_dispatch_id, d.towing_id, d.wrecker_id, p_status_id, p_reason);
END $$;

-- FI_SaveDispatch (DispatchController.POST): a new dispatch and its new tow (TCN from the column default; a given
-- TCN of an existing tow dispatches that tow again), or, with Dispatch_Id, that dispatch and its tow updated.
-- DispatchController sends its RotationalType as Tow_Rejection_Flag: 0 = rotational ('R'), else manual ('M').
-- A rotational dispatch with no company gets the next company of the rotation in force (for the wrecker type):
-- the one assigned longest ago. Outputs: AId = dispatch id, Towing_Id, NewTCN, AssignedWreckerId (0 = none).
CREATE OR REPLACE FUNCTION fi_savedispatch(dispatch_id integer, wrecker_id integer, operater_name text,
    tow_reason_id integer, special_event_id integer, tag_no text, license_state integer, vin_num text, year integer,
    make integer, model integer, color integer, damage_notified integer, tow_from text, tow_to text, storage_lot integer,
    dispatch_arrival_date_time timestamp, dispatch_depart_date_time timestamp, delete_flag integer, created_by integer,
    modified_by integer, delivery_arrival_date_time timestamp, delivery_depart_date_time timestamp, dispatch_type integer,
    otherevent text, unit_no integer, cranetypeid integer, tow_rejection_flag integer, rejected_reason text,
    violation_info text, comments text, towed_to_location text, state_id integer, tcn text, operator_id integer,
    ticketnumber text, wreckerunit integer, towfromlat text, towfromlng text, dispatch_accept_date_time timestamp,
    requestdatetime timestamp, unit text, officername text, officerbadge text, wreckerypeid integer, towtoid integer,
    towtoother text, event_id text, crash_id text, case_id text,
    OUT aid integer, OUT towing_id integer, OUT newtcn text, OUT assignedwreckerid text)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_rot varchar(1) := CASE WHEN COALESCE(fi_savedispatch.tow_rejection_flag, 0) = 0 THEN 'R' ELSE 'M' END;
    v_wrecker integer := NULLIF(fi_savedispatch.wrecker_id, 0);
    v_zone integer;
    v_rw integer;
    v_new boolean := false;
BEGIN
    SELECT d.dispatch_id, d.towing_id INTO aid, towing_id FROM dispatches d
    WHERE d.dispatch_id = NULLIF(fi_savedispatch.dispatch_id, 0);
    IF aid IS NULL THEN
        v_new := true;
        SELECT t.towing_id INTO towing_id FROM tows t WHERE t.tcn = NULLIF(trim(fi_savedispatch.tcn), '');
        IF towing_id IS NULL THEN
            INSERT INTO tows (created_by, dispatched_date) VALUES (fi_savedispatch.created_by, now())
            RETURNING tows.towing_id INTO towing_id;
        END IF;
        INSERT INTO dispatches (towing_id, created_by) VALUES (fi_savedispatch.towing_id, fi_savedispatch.created_by)
        RETURNING dispatches.dispatch_id INTO aid;
    END IF;
    IF v_wrecker IS NULL AND v_rot = 'R' THEN
        SELECT rw.id, rw.wrecker_id, r.zone_id INTO v_rw, v_wrecker, v_zone
        FROM rotation_wreckers rw JOIN rotations r ON r.rr_id = rw.rr_id
        JOIN wreckers w ON w.wrecker_id = rw.wrecker_id AND w.is_active
        WHERE r.rr_id = (SELECT r2.rr_id FROM rotations r2 WHERE r2.effective_date <= now()
                           AND (NULLIF(wreckerypeid, 0) IS NULL OR r2.wrecker_type_id IS NULL OR r2.wrecker_type_id = wreckerypeid)
                         ORDER BY r2.effective_date DESC, r2.rr_id DESC LIMIT 1)
        ORDER BY rw.last_assigned_date NULLS FIRST, rw.rotation_order LIMIT 1;
        UPDATE rotation_wreckers SET last_assigned_date = now() WHERE id = v_rw;
    END IF;
    UPDATE tows SET tag = tag_no, license_state_id = NULLIF(COALESCE(license_state, state_id), 0), vin = vin_num,
        year = NULLIF(fi_savedispatch.year, 0)::text, make_id = NULLIF(make, 0), model_id = NULLIF(model, 0),
        color_id = NULLIF(color, 0), towed_from = tow_from, tow_to = COALESCE(NULLIF(fi_savedispatch.tow_to, ''), towed_to_location),
        storage_id = NULLIF(storage_lot, 0), wrecker_id = v_wrecker,
        unit_id = COALESCE(NULLIF(wreckerunit, 0), NULLIF(unit_no, 0)), unit = fi_savedispatch.unit,
        crane_type_id = NULLIF(cranetypeid, 0), wrecker_type_id = NULLIF(wreckerypeid, 0),
        towing_reason_id = NULLIF(tow_reason_id, 0), special_event_id = NULLIF(fi_savedispatch.special_event_id, 0),
        other_event = otherevent, towed_from_lat = towfromlat, towed_from_long = towfromlng,
        towed_to = NULLIF(towtoid, 0), towed_to_other_loc = towtoother, officer_name = officername,
        officer_badge = officerbadge, event_id = fi_savedispatch.event_id, crash_id = fi_savedispatch.crash_id,
        case_id = fi_savedispatch.case_id, dispatch_type_id = NULLIF(dispatch_type, 0),
        modified_by = CASE WHEN v_new THEN modified_by ELSE fi_savedispatch.modified_by END,
        modified_date = CASE WHEN v_new THEN modified_date ELSE now() END
    WHERE towing_id = fi_savedispatch.towing_id
    RETURNING tcn INTO newtcn;
    UPDATE dispatches d SET wrecker_id = v_wrecker, wrecker_unit_id = COALESCE(NULLIF(wreckerunit, 0), NULLIF(unit_no, 0)),
        crane_operater_id = NULLIF(operator_id, 0), operater_name = fi_savedispatch.operater_name,
        crane_type_id = NULLIF(cranetypeid, 0), dispatch_type_id = NULLIF(dispatch_type, 0), tow_rotation_type = v_rot,
        tow_rejection_flag = fi_savedispatch.tow_rejection_flag, rejected_reason = fi_savedispatch.rejected_reason,
        zone_id = COALESCE(v_zone, d.zone_id, (SELECT w.zone_id FROM wreckers w WHERE w.wrecker_id = v_wrecker)),
        damage_notified = fi_savedispatch.damage_notified::boolean, violation_info = fi_savedispatch.violation_info,
        comments = fi_savedispatch.comments, ticket_number = ticketnumber,
        request_date_time = COALESCE(requestdatetime, d.request_date_time, now()),
        accept_date_time = dispatch_accept_date_time, dispatch_arrival_date_time = fi_savedispatch.dispatch_arrival_date_time,
        dispatch_depart_date_time = fi_savedispatch.dispatch_depart_date_time,
        delivery_arrival_date_time = fi_savedispatch.delivery_arrival_date_time,
        delivery_depart_date_time = fi_savedispatch.delivery_depart_date_time,
        agency_guid = COALESCE(d.agency_guid, (SELECT t.tow_guid FROM tows t WHERE t.towing_id = d.towing_id)),
        record_id = COALESCE(d.record_id, d.dispatch_id::text),
        delete_flag = COALESCE(fi_savedispatch.delete_flag, 0) <> 0,
        modified_by = CASE WHEN v_new THEN d.modified_by ELSE fi_savedispatch.modified_by END,
        modified_date = CASE WHEN v_new THEN d.modified_date ELSE now() END
    WHERE d.dispatch_id = aid;
    IF v_new THEN
        INSERT INTO dispatch_status_log (dispatch_id, status_id, modified_by) VALUES (aid, 1, fi_savedispatch.created_by::text);
        INSERT INTO request_notifications (dispatch_id, towing_id, wrecker_id, status_id, note)
        VALUES (aid, fi_savedispatch.towing_id, v_wrecker, 1, NULLIF(fi_savedispatch.comments, ''));
    END IF;
    assignedwreckerid := COALESCE(v_wrecker, 0)::text;
END $$;

-- FI_SP_Select_Dispatch(@Dispatch_Id, @User_Id) (DispatchController.Get): the dispatch with its tow, or with
-- Dispatch_Id 0 every dispatch, newest first; a tow company's user sees only the company's dispatches.
CREATE OR REPLACE FUNCTION fi_sp_select_dispatch(dispatch_id integer, user_id integer)
RETURNS TABLE ("Wrecker_Id" integer, "Wrecker_Name" text, "Operater_Name" text, "Tow_Reason_Id" integer,
    "Crane_Operater_Id" integer, "Special_Event_Id" integer, "Tag_No" text, "License_State" integer, "State_Name" text,
    "Vin_Num" text, "Year" integer, "Make" integer, "Model" integer, "Color" integer, "Damage_Notified" boolean,
    "Tow_From" text, "Tow_To" text, "Storage_Lot_Id" integer, "Location_Name" text, "Dispatch_Arrival_Date_Time" text,
    "Dispatch_Depart_Date_Time" timestamp, "Delete_Flag" boolean, "Delivery_Arrival_Date_Time" timestamp,
    "Delivery_Depart_Date_Time" timestamp, "Dispatch_Id" integer, "Violation_Info" text, "Comments" text,
    "Tow_Type_Id" integer, "Towing_Id" integer, "Dispatch_Type_Id" integer, "Tow_Type" text, "Telephone" text,
    "State_Id" integer, "TCN" text, "UserName" text, "TicketNumber" text, "UnitStatusId" integer, "WreckerUnitId" integer,
    "WreckerUnitName" text, "TowReason" text, "SpecialEvent" text, "MakeName" text, "ModelName" text, "ColorName" text,
    "Primary_Dispatch_Id" integer, "TowReasonCatId" integer, "TowReasonCat" text, "TowFromCivicNum" integer,
    "TowToCivicNum" integer, "Other_Event" text, "Unit_Id" integer, "Crane_Type_Id" integer, "TowRotationType" text,
    "Created_By" integer, "ZoneId" integer, "AcceptDateTime" timestamp, "StatusId" integer, "TowedLocationTypeId" integer,
    "BeatId" integer, "IsFirstOnFreeway" boolean, "TowedFrm_Lat" text, "TowedFrm_Long" text, "RequestDateTime" timestamp,
    "Unit" text, "WreckerTypeId" integer, "TowedTo" integer, "TowedToOtherLoc" text, "Officer_Name" text,
    "OfficerBadge" text, "Created_Date" timestamp, "is_stolen" boolean, "Event_Id" text, "Crash_Id" text, "Case_Id" text)
LANGUAGE sql STABLE AS $$
    SELECT d.wrecker_id, w.wrecker_name::text, d.operater_name, t.towing_reason_id, d.crane_operater_id, t.special_event_id,
        t.tag::text, t.license_state_id, s.state_name::text, t.vin::text,
        CASE WHEN t.year ~ '^[0-9]{1,4}$' THEN t.year::integer END, t.make_id, t.model_id, t.color_id, d.damage_notified,
        t.towed_from, t.tow_to, COALESCE(t.storage_id, 0), l.location_name::text,
        to_char(d.dispatch_arrival_date_time, 'YYYY-MM-DD HH24:MI:SS'), d.dispatch_depart_date_time, d.delete_flag,
        d.delivery_arrival_date_time, d.delivery_depart_date_time, d.dispatch_id, d.violation_info, d.comments,
        d.dispatch_type_id, d.towing_id, COALESCE(d.dispatch_type_id, 0), dt.description, w.telephone::text, t.license_state_id,
        t.tcn::text, cu.user_name::text, d.ticket_number, d.unit_status_id, d.wrecker_unit_id, un.unit_name::text,
        r.description::text, se.description, mk.description, md.description, co.description, d.primary_dispatch_id,
        r.category_id, rc.description, d.tow_from_civic_num, d.tow_to_civic_num, t.other_event, t.unit_id, d.crane_type_id,
        d.tow_rotation_type::text, d.created_by, COALESCE(d.zone_id, 0), d.accept_date_time, d.status_id,
        COALESCE(t.towed_location_type_id, 0), COALESCE(d.beat_id, 0), COALESCE(d.is_first_on_freeway, false),
        t.towed_from_lat, t.towed_from_long, d.request_date_time, t.unit, t.wrecker_type_id, t.towed_to,
        t.towed_to_other_loc, t.officer_name, t.officer_badge, d.created_date, t.is_stolen, t.event_id, t.crash_id, t.case_id
    FROM dispatches d JOIN tows t ON t.towing_id = d.towing_id
    LEFT JOIN wreckers w ON w.wrecker_id = d.wrecker_id
    LEFT JOIN states s ON s.state_id = t.license_state_id
    LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    LEFT JOIN dispatch_types dt ON dt.dispatch_type_id = d.dispatch_type_id
    LEFT JOIN users cu ON cu.user_id = d.created_by
    LEFT JOIN tow_units un ON un.unit_id = d.wrecker_unit_id
    LEFT JOIN towing_reasons r ON r.towing_reason_id = t.towing_reason_id
    LEFT JOIN tow_reason_categories rc ON rc.category_id = r.category_id
    LEFT JOIN special_events se ON se.special_event_id = t.special_event_id
    LEFT JOIN makes mk ON mk.make_id = t.make_id
    LEFT JOIN models md ON md.model_id = t.model_id
    LEFT JOIN colors co ON co.color_id = t.color_id
    WHERE (COALESCE(fi_sp_select_dispatch.dispatch_id, 0) = 0 OR d.dispatch_id = fi_sp_select_dispatch.dispatch_id)
      AND COALESCE((SELECT NULLIF(u.wrecker_id, 0) FROM users u WHERE u.user_id = fi_sp_select_dispatch.user_id),
                   d.wrecker_id, 0) = COALESCE(d.wrecker_id, 0)
    ORDER BY d.dispatch_id DESC
$$;

-- GetDispatchTimings(@DispatchId) (DispatchController): the dispatch's request, accept, arrival and departure times
CREATE OR REPLACE FUNCTION getdispatchtimings(dispatchid integer)
RETURNS TABLE ("AcceptedDate" text, "ArrivalDate" text, "DepartureDate" text, "RequestDate" text)
LANGUAGE sql STABLE AS $$
    SELECT to_char(accept_date_time, 'MM/DD/YYYY HH12:MI AM'), to_char(dispatch_arrival_date_time, 'MM/DD/YYYY HH12:MI AM'),
           to_char(dispatch_depart_date_time, 'MM/DD/YYYY HH12:MI AM'), to_char(request_date_time, 'MM/DD/YYYY HH12:MI AM')
    FROM dispatches WHERE dispatch_id = getdispatchtimings.dispatchid
$$;

-- SaveDispatchStatus(@DispatchId, @StatusId, @Date, @Modified_By) (DispatchController, the driver's app)
CREATE OR REPLACE FUNCTION savedispatchstatus(dispatchid integer, statusid integer, date text, modified_by text)
RETURNS void LANGUAGE sql AS $$
    SELECT dispatch_set_status(dispatchid, statusid, dispatch_ts(date), NULL, modified_by)
$$;

-- SPSaveDispatchStatus(@TCN, @Status, @RejectionReason, @ExternalId) (DispatchController, api/Request): the status of
-- the latest dispatch of the tow with that TCN (or of that external id); the outputs name its company (Wrecker,
-- TCGuid, Phone), requesting agency, lot (SLGuid), record id and pick-up place.
CREATE OR REPLACE FUNCTION spsavedispatchstatus(tcn text, status integer, rejectionreason text, externalid text,
    OUT wrecker text, OUT agencyout text, OUT tcguid text, OUT slguid text, OUT recordid text, OUT towedfrom text,
    OUT phone text)
LANGUAGE plpgsql AS $$
DECLARE
    v_id integer;
BEGIN
    SELECT d.dispatch_id INTO v_id FROM dispatches d JOIN tows t ON t.towing_id = d.towing_id
    WHERE (t.tcn = NULLIF(trim(spsavedispatchstatus.tcn), '') OR d.external_id = NULLIF(trim(externalid), ''))
      AND NOT d.delete_flag
    ORDER BY d.dispatch_id DESC LIMIT 1;
    IF v_id IS NULL THEN
        RAISE EXCEPTION 'No dispatch for TCN % or external id %', spsavedispatchstatus.tcn, externalid;
    END IF;
    PERFORM dispatch_set_status(v_id, status, localtimestamp, rejectionreason, NULL);
    SELECT w.wrecker_name, d.agency_name, w.guid, l.guid, d.record_id, t.towed_from, w.telephone
    INTO wrecker, agencyout, tcguid, slguid, recordid, towedfrom, phone
    FROM dispatches d JOIN tows t ON t.towing_id = d.towing_id
    LEFT JOIN wreckers w ON w.wrecker_id = d.wrecker_id LEFT JOIN storage_lots l ON l.storage_id = t.storage_id
    WHERE d.dispatch_id = v_id;
END $$;

-- SaveDispatchStatusByRecord(@RecordId, @StatusId, @Date) (DispatchController; the caller sends the dispatch's
-- AgencyGuid): the status of the dispatches of that GUID; answers the status row.
CREATE OR REPLACE FUNCTION savedispatchstatusbyrecord(recordid text, statusid integer, date timestamp)
RETURNS TABLE ("StatusId" integer, "Description" text, "DeleteFlag" boolean, "CreatedBy" integer,
    "CreatedDate" timestamp, "ModifiedBy" integer, "ModifiedDate" timestamp)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
BEGIN
    IF NOT EXISTS (SELECT 1 FROM dispatches d WHERE d.agency_guid = recordid) THEN
        RAISE EXCEPTION 'No dispatch for record %', recordid;
    END IF;
    PERFORM dispatch_set_status(d.dispatch_id, statusid, date, NULL, NULL) FROM dispatches d WHERE d.agency_guid = recordid;
    RETURN QUERY SELECT s.status_id, s.description::text, s.delete_flag, s.created_by, s.created_date, s.modified_by,
        s.modified_date FROM dispatch_statuses s WHERE s.status_id = savedispatchstatusbyrecord.statusid;
END $$;

-- SaveVehicleInfoDispatch(...) (DispatchController): the vehicle of the dispatch with that record id, names resolved
-- to ids (unknown make or model kept as text); RequestId = the notification telling the tow company.
CREATE OR REPLACE FUNCTION savevehicleinfodispatch(recordnum text, licenseplate text, vin text, state text, make text,
    othermake text, model text, othermodel text, year integer, topcolor text, secondcolor text, towcompany text,
    OUT requestid integer)
LANGUAGE plpgsql AS $$
DECLARE
    d dispatches;
    v_make integer := (SELECT m.make_id FROM makes m WHERE lower(m.description) = lower(trim(make)));
BEGIN
    SELECT * INTO d FROM dispatches x WHERE x.record_id = recordnum ORDER BY x.dispatch_id DESC LIMIT 1;
    IF d.dispatch_id IS NULL THEN
        RAISE EXCEPTION 'No dispatch for record %', recordnum;
    END IF;
    UPDATE tows t SET tag = licenseplate, vin = savevehicleinfodispatch.vin,
        license_state_id = (SELECT s.state_id FROM states s WHERE lower(trim(state)) IN (lower(s.state_name), lower(s.state_code))
                            ORDER BY s.country_id LIMIT 1),
        make_id = v_make, unknown_make = COALESCE(NULLIF(othermake, ''), CASE WHEN v_make IS NULL THEN make END),
        model_id = (SELECT m.model_id FROM models m WHERE m.make_id = v_make AND lower(m.description) = lower(trim(model))),
        unknown_model = NULLIF(othermodel, ''), year = savevehicleinfodispatch.year::text,
        color_id = (SELECT c.color_id FROM colors c WHERE lower(c.description) = lower(trim(topcolor))),
        second_color_id = (SELECT c.color_id FROM colors c WHERE lower(c.description) = lower(trim(secondcolor))),
        modified_date = now()
    WHERE t.towing_id = d.towing_id;
    UPDATE tows t SET unknown_model = COALESCE(t.unknown_model, model) WHERE t.towing_id = d.towing_id AND t.model_id IS NULL;
    INSERT INTO request_notifications (dispatch_id, towing_id, wrecker_id, status_id, note)
    VALUES (d.dispatch_id, d.towing_id,
            COALESCE((SELECT w.wrecker_id FROM wreckers w WHERE lower(w.wrecker_name) = lower(trim(towcompany))), d.wrecker_id),
            d.status_id, 'Vehicle information updated')
    RETURNING request_detail_id INTO requestid;
END $$;

-- SaveDispatchTow(...) (DispatchController.SaveNewTow, workflow intake): a new tow and its dispatch from names
-- (company, reason, location type, wrecker type, towed-to place, lot, user, make/model/colors, state, zone) resolved to
-- ids. Outputs: DispatchRecordId (the dispatch's record id), TowingId, TowGUID (the tow's GUID, also the dispatch's
-- AgencyGuid).
CREATE OR REPLACE FUNCTION savedispatchtow(towcompanyrecordid text, dispatchstatusid integer, towcompanyname text,
    towreasonname text, towlocationtypename text, wreckertypename text, towedfromlocation text, towedtoname text,
    impoundlotname text, towedtootherloc text, username text, userfirstname text, userlastname text, unitnum text,
    eventnum text, crashnum text, casenum text, officername text, officerbadge text, licenseplate text, vin text,
    makename text, modelname text, unknownmake text, unknownmodel text, topcolorname text, secondcolorname text,
    towedfromlat text, towedfromlong text, dispatcharrivaldatetime timestamp, dispatchdepartdatetime timestamp,
    acceptdate timestamp, createddate timestamp, deleteflag integer, year integer, licensestatename text,
    statelicnum text, vsfnum text, initiatedby text, agencyname text, towedtolat text, towedtolong text,
    requestername text, requesteremail text, requesterph text, zonename text, externalid text,
    OUT dispatchrecordid text, OUT towingid integer, OUT towguid text)
LANGUAGE plpgsql AS $$
DECLARE
    v_make integer := (SELECT m.make_id FROM makes m WHERE lower(m.description) = lower(trim(makename)));
    v_wrecker integer := (SELECT w.wrecker_id FROM wreckers w WHERE lower(w.wrecker_name) = lower(trim(towcompanyname)));
    v_user integer := (SELECT u.user_id FROM users u WHERE lower(u.user_name) = lower(trim(username)));
    v_dispatch integer;
BEGIN
    INSERT INTO tows (wrecker_id, towing_reason_id, towed_location_type_id, wrecker_type_id, towed_from, towed_to,
        storage_id, towed_to_other_loc, unit, event_id, crash_id, case_id, officer_name, officer_badge, tag, vin, make_id,
        model_id, unknown_make, unknown_model, color_id, second_color_id, towed_from_lat, towed_from_long, year,
        license_state_id, state_lic_num, vsf_num, external_id, dispatched_date, created_by, created_date)
    VALUES (v_wrecker,
        (SELECT r.towing_reason_id FROM towing_reasons r WHERE lower(r.description) = lower(trim(towreasonname))),
        (SELECT x.id FROM towed_location_types x WHERE lower(x.description) = lower(trim(towlocationtypename))),
        (SELECT x.wrecker_type_id FROM wrecker_types x WHERE lower(x.description) = lower(trim(wreckertypename))),
        towedfromlocation,
        (SELECT x.towed_to_id FROM towed_to_places x WHERE lower(x.description) = lower(trim(towedtoname))),
        (SELECT l.storage_id FROM storage_lots l WHERE lower(l.location_name) = lower(trim(impoundlotname))),
        towedtootherloc, unitnum, eventnum, crashnum, casenum, officername, officerbadge, licenseplate, vin, v_make,
        (SELECT m.model_id FROM models m WHERE m.make_id = v_make AND lower(m.description) = lower(trim(modelname))),
        COALESCE(NULLIF(unknownmake, ''), CASE WHEN v_make IS NULL THEN NULLIF(makename, '') END),
        NULLIF(unknownmodel, ''),
        (SELECT c.color_id FROM colors c WHERE lower(c.description) = lower(trim(topcolorname))),
        (SELECT c.color_id FROM colors c WHERE lower(c.description) = lower(trim(secondcolorname))),
        towedfromlat, towedfromlong, savedispatchtow.year::text,
        (SELECT s.state_id FROM states s WHERE lower(trim(licensestatename)) IN (lower(s.state_name), lower(s.state_code))
         ORDER BY s.country_id LIMIT 1),
        statelicnum, vsfnum, externalid, now(), v_user, COALESCE(createddate, now()))
    RETURNING tows.towing_id, tows.tow_guid INTO towingid, towguid;
    UPDATE tows SET unknown_model = COALESCE(NULLIF(unknownmodel, ''), NULLIF(modelname, ''))
    WHERE tows.towing_id = towingid AND model_id IS NULL;
    INSERT INTO dispatches (towing_id, wrecker_id, status_id, zone_id, request_date_time, accept_date_time,
        dispatch_arrival_date_time, dispatch_depart_date_time, external_id, agency_guid, agency_name, initiated_by,
        requester_name, requester_email, requester_phone, towed_to_lat, towed_to_long, delete_flag, created_by, created_date)
    VALUES (towingid, v_wrecker, COALESCE(NULLIF(dispatchstatusid, 0), 1),
        (SELECT z.zone_id FROM zones z WHERE lower(z.zone_name) = lower(trim(zonename))),
        COALESCE(createddate, now()), acceptdate, dispatcharrivaldatetime, dispatchdepartdatetime,
        COALESCE(NULLIF(externalid, ''), towcompanyrecordid), towguid, agencyname, initiatedby, requestername,
        requesteremail, requesterph, towedtolat, towedtolong, COALESCE(deleteflag, 0) <> 0, v_user, COALESCE(createddate, now()))
    RETURNING dispatch_id INTO v_dispatch;
    dispatchrecordid := v_dispatch::text;
    UPDATE dispatches SET record_id = dispatchrecordid WHERE dispatch_id = v_dispatch;
    INSERT INTO dispatch_status_log (dispatch_id, status_id, modified_by)
    VALUES (v_dispatch, COALESCE(NULLIF(dispatchstatusid, 0), 1), username);
    INSERT INTO request_notifications (dispatch_id, towing_id, wrecker_id, status_id)
    VALUES (v_dispatch, towingid, v_wrecker, COALESCE(NULLIF(dispatchstatusid, 0), 1));
END $$;

-- WTSaveTowingDetails(...) (DispatchController.WTSaveNewTow, workflow intake): the tow as the wrecker's workflow
-- reports it, names resolved to ids (the space by its name in the lot, taken only while free); Towing_Id 0 or unknown =
-- a new tow. A tow with no dispatch gets one (AgencyGuid = WTGUID). Outputs: towId and RecordId = the tow's TCN, which
-- the caller prints as the barcode it saves with Save_TCNBarCode.
CREATE OR REPLACE FUNCTION wtsavetowingdetails(towing_id integer, storagestatusid integer, vehicletypename text,
    impoundnum text, externalid text, officer_name text, unit_num text, vehicle_vinnum text, license_platenum text,
    licensestatename text, license_year text, license_month text, year_of_make text, make text, model text,
    topcolorname text, secondcolorname text, is_stolen boolean, keys_in_veh boolean, mileage text, username text,
    userfirstname text, userlastname text, towed_street_name text, other_storage text, storagelotname text,
    officer_badge text, towtypename text, towreasonname text, towcompanyname text, vehicledriverfirstname text,
    vehicledriverlastname text, stylename text, lat text, long text, towedlocationtypename text, officerbadge text,
    wreckertypename text, towedtoname text, towedtootherloc text, event_id text, crash_id text, case_id text,
    wreckerinvoice_id text, unknownmake text, unknownmodel text, keysinveh integer, vehicletoweddatetime text,
    deliveryarrivaldatetime text, deliverydeparturedatetime text, acceptdatetime text, vehiclereceiveddatetime text,
    statelicnum text, vsfnum text, extralaborfee boolean, extradistancefee boolean, ismileageexceeds boolean,
    isnotactualmileage boolean, issalvage boolean, isnonrepairable boolean, isflooddamaged boolean,
    notificationdatetime text, noplate boolean, novin boolean, towingtrucklicensenum text, space text, towcity text,
    towstate text, towzip text, wtguid text, OUT towid integer, OUT recordid text)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_make integer := (SELECT m.make_id FROM makes m WHERE lower(m.description) = lower(trim(wtsavetowingdetails.make)));
    v_lot integer := (SELECT l.storage_id FROM storage_lots l WHERE lower(l.location_name) = lower(trim(storagelotname)));
    v_wrecker integer := (SELECT w.wrecker_id FROM wreckers w WHERE lower(w.wrecker_name) = lower(trim(towcompanyname)));
    v_received timestamp := dispatch_ts(vehiclereceiveddatetime);
    v_space integer;
BEGIN
    SELECT t.towing_id INTO towid FROM tows t WHERE t.towing_id = NULLIF(wtsavetowingdetails.towing_id, 0);
    IF towid IS NULL THEN
        INSERT INTO tows (created_by) VALUES ((SELECT u.user_id FROM users u WHERE lower(u.user_name) = lower(trim(username))))
        RETURNING tows.towing_id INTO towid;
    END IF;
    SELECT p.space_id INTO v_space FROM storage_spaces p JOIN storage_rows w ON w.row_id = p.row_id
    JOIN storage_sections c ON c.section_id = w.section_id
    WHERE c.storage_id = v_lot AND lower(p.space_name) = lower(trim(wtsavetowingdetails.space)) AND p.is_active
      AND NOT EXISTS (SELECT 1 FROM tows o WHERE o.space_id = p.space_id AND o.towing_id <> towid);
    UPDATE tows t SET
        storage_status_id = COALESCE(NULLIF(storagestatusid, 0), CASE WHEN v_received IS NOT NULL THEN 1 ELSE 2 END),
        vehicle_type_id = (SELECT v.type_id FROM vehicle_types v WHERE lower(v.description) = lower(trim(vehicletypename))),
        impound_num = impoundnum, external_id = externalid, officer_name = wtsavetowingdetails.officer_name, unit = unit_num,
        vin = vehicle_vinnum, tag = license_platenum,
        license_state_id = (SELECT s.state_id FROM states s WHERE lower(trim(licensestatename)) IN (lower(s.state_name), lower(s.state_code))
                            ORDER BY s.country_id LIMIT 1),
        license_year = CASE WHEN wtsavetowingdetails.license_year ~ '^[0-9]{1,4}$' THEN wtsavetowingdetails.license_year::integer END,
        license_month = CASE WHEN wtsavetowingdetails.license_month ~ '^[0-9]{1,2}$' THEN wtsavetowingdetails.license_month::integer END,
        year = year_of_make, make_id = v_make,
        model_id = (SELECT m.model_id FROM models m WHERE m.make_id = v_make AND lower(m.description) = lower(trim(wtsavetowingdetails.model))),
        unknown_make = COALESCE(NULLIF(unknownmake, ''), CASE WHEN v_make IS NULL THEN NULLIF(wtsavetowingdetails.make, '') END),
        unknown_model = NULLIF(unknownmodel, ''),
        color_id = (SELECT c.color_id FROM colors c WHERE lower(c.description) = lower(trim(topcolorname))),
        second_color_id = (SELECT c.color_id FROM colors c WHERE lower(c.description) = lower(trim(secondcolorname))),
        is_stolen = COALESCE(wtsavetowingdetails.is_stolen, false), keys_in_vehicle = COALESCE(keys_in_veh, keysinveh::boolean),
        mileage = wtsavetowingdetails.mileage, towed_street_name = wtsavetowingdetails.towed_street_name, towed_from = COALESCE(t.towed_from, wtsavetowingdetails.towed_street_name),
        other_storage = wtsavetowingdetails.other_storage, storage_id = v_lot,
        section_id = (SELECT w.section_id FROM storage_spaces p JOIN storage_rows w ON w.row_id = p.row_id WHERE p.space_id = v_space),
        row_id = (SELECT p.row_id FROM storage_spaces p WHERE p.space_id = v_space), space_id = v_space,
        officer_badge = COALESCE(NULLIF(wtsavetowingdetails.officer_badge, ''), officerbadge),
        dispatch_type_id = (SELECT x.dispatch_type_id FROM dispatch_types x WHERE lower(x.description) = lower(trim(towtypename))),
        towing_reason_id = (SELECT r.towing_reason_id FROM towing_reasons r WHERE lower(r.description) = lower(trim(towreasonname))),
        wrecker_id = v_wrecker, vehicle_driver_first_name = vehicledriverfirstname,
        vehicle_driver_last_name = vehicledriverlastname,
        style_id = (SELECT s.style_id FROM styles s WHERE lower(s.description) = lower(trim(stylename))),
        towed_from_lat = lat, towed_from_long = long,
        towed_location_type_id = (SELECT x.id FROM towed_location_types x WHERE lower(x.description) = lower(trim(towedlocationtypename))),
        wrecker_type_id = (SELECT x.wrecker_type_id FROM wrecker_types x WHERE lower(x.description) = lower(trim(wreckertypename))),
        towed_to = (SELECT x.towed_to_id FROM towed_to_places x WHERE lower(x.description) = lower(trim(towedtoname))),
        towed_to_other_loc = towedtootherloc, event_id = wtsavetowingdetails.event_id, crash_id = wtsavetowingdetails.crash_id, case_id = wtsavetowingdetails.case_id,
        wrecker_invoice_id = wreckerinvoice_id, towed_date = dispatch_ts(vehicletoweddatetime), received_date = v_received,
        state_lic_num = statelicnum, vsf_num = vsfnum, is_extra_lab_fee = COALESCE(extralaborfee, false),
        is_extra_dist_fee = COALESCE(extradistancefee, false), is_mileage_exceeds = ismileageexceeds,
        is_not_actual_mileage = isnotactualmileage, is_salvage = issalvage, is_non_repairable = isnonrepairable,
        is_flood_damaged = isflooddamaged, notification_date = dispatch_ts(notificationdatetime), no_plate = noplate,
        no_vin = novin, towing_truck_license_num = towingtrucklicensenum, tow_city = towcity, tow_state = towstate,
        tow_zip = towzip, modified_date = now()
    WHERE t.towing_id = towid
    RETURNING t.tcn INTO recordid;
    UPDATE tows SET unknown_model = COALESCE(NULLIF(unknownmodel, ''), NULLIF(wtsavetowingdetails.model, ''))
    WHERE tows.towing_id = towid AND model_id IS NULL;
    IF NOT EXISTS (SELECT 1 FROM dispatches d WHERE d.towing_id = towid) THEN
        INSERT INTO dispatches (towing_id, dispatch_type_id, wrecker_id, status_id, accept_date_time,
            delivery_arrival_date_time, delivery_depart_date_time, external_id, agency_guid, created_by)
        SELECT towid, t.dispatch_type_id, v_wrecker, CASE WHEN dispatch_ts(deliveryarrivaldatetime) IS NULL THEN 2 ELSE 6 END,
            dispatch_ts(acceptdatetime), dispatch_ts(deliveryarrivaldatetime), dispatch_ts(deliverydeparturedatetime),
            externalid, COALESCE(NULLIF(wtguid, ''), t.tow_guid), t.created_by
        FROM tows t WHERE t.towing_id = towid;
    END IF;
END $$;

-- SaveTowModuleDataLog(...) (TowModuleController.todlms): the tow-module message as received
CREATE OR REPLACE FUNCTION savetowmoduledatalog(createddate timestamp, towmoduledataid text, toweventtype text,
    towtype text, towtruckid text, ticketnum text, violationdesc text, toweventcomments text, towreason text, vin text,
    licenseplate text, licenseplatestate text, make text, color text, model text, year text, towfromlocation text,
    towfromlocationgps text, towtrucktype text, towtruckoperatorname text, towcompany text, towcompanyaddr text,
    towtolocation text, towtolocationgps text, arrivalonscenedatetime text, departurefromscenedatetime text,
    towtodatetime text, notes text, createdatetimefromt text, result text, tcn text)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO tow_module_data_log (created_date, tow_module_data_id, tow_event_type, tow_type, tow_truck_id, ticket_num,
        violation_desc, tow_event_comments, tow_reason, vin, license_plate, license_plate_state, make, color, model, year,
        tow_from_location, tow_from_location_gps, tow_truck_type, tow_truck_operator_name, tow_company, tow_company_addr,
        tow_to_location, tow_to_location_gps, arrival_on_scene_date_time, departure_from_scene_date_time, tow_to_date_time,
        notes, create_date_time_from_t, result, tcn)
    VALUES (COALESCE(createddate, now()), towmoduledataid, toweventtype, towtype, towtruckid, ticketnum, violationdesc,
        toweventcomments, towreason, vin, licenseplate, licenseplatestate, make, color, model, year, towfromlocation,
        towfromlocationgps, towtrucktype, towtruckoperatorname, towcompany, towcompanyaddr, towtolocation,
        towtolocationgps, arrivalonscenedatetime, departurefromscenedatetime, towtodatetime, notes, createdatetimefromt,
        NULLIF(result, ''), NULLIF(tcn, ''))
$$;

-- FI_Load_Wrecker(@isOnlyActive) (TowModuleController matches the tow company's name): as Load_Wrecker (lookups.sql)
CREATE OR REPLACE FUNCTION fi_load_wrecker(isonlyactive boolean)
RETURNS TABLE ("Wrecker_Name" text, "Wrecker_Id" integer, "Address1" text, "Address2" text, "City" text, "State" integer,
               "Zip" text, "Telephone" text, "Contact_Name" text, "ASL_Num" text, "ASL_Expiry_Month" text,
               "ASL_Expirty_Year" text, "TDLR" text, "TDLR_Expiry_Month" text, "TDLR_Expiry_Year" text, "Fax" text,
               "Email" text, "Code" text, "Latitude" text, "Longitude" text)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY SELECT * FROM load_wrecker(isonlyactive);
END $$;

-- SP_TowModule_Save_Dispatch(...) (TowModuleController.todlms): FI_SaveDispatch for the tow module's message; the
-- tow-module id (TowModuleId) names the dispatch, so a message sent again updates it. AId = the tow's Towing_Id.
CREATE OR REPLACE FUNCTION sp_towmodule_save_dispatch(dispatch_id integer, wrecker_id integer, operater_name text,
    tow_reason_id integer, special_event_id integer, tag_no text, license_state integer, vin_num text, year integer,
    make integer, model integer, color integer, damage_notified integer, tow_from text, tow_to text, storage_lot integer,
    dispatch_arrival_date_time timestamp, dispatch_depart_date_time timestamp, delete_flag integer, created_by integer,
    modified_by integer, delivery_arrival_date_time timestamp, delivery_depart_date_time timestamp, dispatch_type integer,
    otherevent text, unit_no integer, cranetypeid integer, tow_rejection_flag integer, rejected_reason text,
    violation_info text, comments text, towed_to_location text, state_id integer, tcn text, operator_id integer,
    ticketnumber text, wreckerunit integer, towmoduleid integer, OUT aid integer)
LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE
    v_dispatch integer := COALESCE(NULLIF(sp_towmodule_save_dispatch.dispatch_id, 0),
        (SELECT d.dispatch_id FROM dispatches d WHERE d.tow_module_id = towmoduleid ORDER BY d.dispatch_id DESC LIMIT 1));
BEGIN
    SELECT s.aid, s.towing_id INTO v_dispatch, aid FROM fi_savedispatch(v_dispatch, wrecker_id, operater_name,
        tow_reason_id, special_event_id, tag_no, license_state, vin_num, year, make, model, color,
        damage_notified, tow_from, tow_to, storage_lot, dispatch_arrival_date_time, dispatch_depart_date_time,
        delete_flag, created_by, modified_by, delivery_arrival_date_time, delivery_depart_date_time,
        dispatch_type, otherevent, unit_no, cranetypeid, tow_rejection_flag, rejected_reason,
        violation_info, comments, towed_to_location, state_id, tcn, operator_id, ticketnumber,
        wreckerunit, NULL, NULL, NULL, localtimestamp, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL) s;
    UPDATE dispatches SET tow_module_id = towmoduleid WHERE dispatches.dispatch_id = v_dispatch;
END $$;

-- Mob_SP_Get_DispatchTow(@TowingId) (CADCall, TowModuleCADCall): the tow with its latest dispatch and that dispatch's
-- CAD state (unitId, UnitStatusName; none when the tow was never dispatched); Status = the tow's storage status code.
CREATE OR REPLACE FUNCTION mob_sp_get_dispatchtow(towingid integer)
RETURNS TABLE ("Towing_Id" integer, "TCN" text, "Tow_Date" text, "TAG" text, "VIN" text, "Make_Id" integer,
    "Model_Id" integer, "Color_Id" integer, "Towed_From" text, "Storage_Id" integer, "Section_Id" integer, "Row_Id" integer,
    "Space_Id" integer, "Status" text, "Year" text, "Other_Storage" text, "Unit_Num" text, "comments" text,
    "Tow_Reason_Id" integer, "Tow_To" text, "unit_id" integer, "cadunit" text, "cadreason" text, "MakeName" text,
    "ModelName" text, "UnitStatusName" text, "unitId" integer)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, t.tcn::text, to_char(COALESCE(t.towed_date, t.dispatched_date, t.created_date), 'MM/DD/YYYY'),
        t.tag::text, t.vin::text, t.make_id, t.model_id, t.color_id, t.towed_from, COALESCE(t.storage_id, 0), t.section_id,
        t.row_id, t.space_id, s.code::text, t.year::text, t.other_storage, COALESCE(un.unit_name::text, t.unit), d.comments,
        t.towing_reason_id, t.tow_to, COALESCE(d.wrecker_unit_id, t.unit_id), un.cad_unit::text, r.cad_reason::text,
        mk.description, md.description, us.name, d.unit_status_id
    FROM tows t
    LEFT JOIN LATERAL (SELECT * FROM dispatches x WHERE x.towing_id = t.towing_id AND NOT x.delete_flag
                       ORDER BY x.dispatch_id DESC LIMIT 1) d ON true
    LEFT JOIN storage_statuses s ON s.status_id = t.storage_status_id
    LEFT JOIN tow_units un ON un.unit_id = COALESCE(d.wrecker_unit_id, t.unit_id)
    LEFT JOIN towing_reasons r ON r.towing_reason_id = t.towing_reason_id
    LEFT JOIN makes mk ON mk.make_id = t.make_id
    LEFT JOIN models md ON md.model_id = t.model_id
    LEFT JOIN unit_statuses us ON us.unit_status_id = d.unit_status_id
    WHERE t.towing_id = mob_sp_get_dispatchtow.towingid
$$;

-- Mob_CAD_Get_CADResponse(@CadLogId) (CADCall, TowModuleCADCall poll it): CAD's response to the request of that
-- reference id, as the SOLDAREX stand-in (stubs/Cad) records it
CREATE OR REPLACE FUNCTION mob_cad_get_cadresponse(cadlogid integer)
RETURNS TABLE ("TowingId" integer, "EventTypeCode" text, "CADResponseMessage" text, "CreatedDate" timestamp,
    "UpdateStstus" boolean, "TCN" text, "StatusCode" text, "OwnerName" text, "OwnerAddress" text, "OwnerCity" text,
    "OwnerState" text, "OwnerZip" text, "LienName" text, "LienAddress" text, "LienCity" text, "LienState" text,
    "LienZip" text, "Stolen" text, "Insurance" text, "ReferenceId" text, "CADLogId" integer, "CreatedBy" integer,
    "ModifiedBy" integer, "ModifiedDate" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT towing_id, event_type_code::text, cad_response_message, created_date, update_status, tcn::text, status_code,
        owner_name, owner_address, owner_city, owner_state, owner_zip, lien_name, lien_address, lien_city, lien_state,
        lien_zip, stolen, insurance, reference_id, cad_log_id, created_by, modified_by, modified_date
    FROM cad_responses WHERE cad_log_id = mob_cad_get_cadresponse.cadlogid
$$;

-- UpdateDriverLocation(...) (DriverLocationController.POST, once per reported position)
CREATE OR REPLACE FUNCTION updatedriverlocation(driverid integer, towingid integer, latitude double precision,
    longitude double precision, onlocationdate timestamp, currentstatus boolean) RETURNS void LANGUAGE sql AS $$
    INSERT INTO driver_locations (driver_id, towing_id, latitude, longitude, on_location_date, current_status)
    VALUES (driverid, NULLIF(towingid, 0), latitude, longitude, COALESCE(onlocationdate, now()), COALESCE(currentstatus, false))
$$;

-- GetCurrentLocation(@WreckerId) (DriverLocationController.Get): every driver of the company (crane operators and
-- users who reported a position; 0 = every company) with the latest position, if any; IsOccupied = the latest
-- report's current status.
CREATE OR REPLACE FUNCTION getcurrentlocation(wreckerid integer)
RETURNS TABLE ("Name" text, "DriverId" integer, "latitude" double precision, "Longitude" double precision,
    "OnLocationDate" timestamp, "Phone" text, "IsOccupied" text, "WreckerName" text, "WreckerId" integer)
LANGUAGE sql STABLE AS $$
    SELECT concat_ws(' ', u.first_name, u.last_name), u.user_id, l.latitude, l.longitude, l.on_location_date, u.phone::text,
        CASE WHEN l.current_status THEN 'YES' ELSE 'NO' END, w.wrecker_name::text, u.wrecker_id
    FROM users u JOIN wreckers w ON w.wrecker_id = u.wrecker_id
    LEFT JOIN LATERAL (SELECT * FROM driver_locations x WHERE x.driver_id = u.user_id
                       ORDER BY x.on_location_date DESC, x.id DESC LIMIT 1) l ON true
    WHERE (COALESCE(getcurrentlocation.wreckerid, 0) = 0 OR u.wrecker_id = getcurrentlocation.wreckerid)
      AND u.active AND (u.role_id = 7 OR l.id IS NOT NULL)
    ORDER BY w.wrecker_name, u.last_name, u.first_name
$$;

-- DriverRoute(@TowingId) (DriverRouteController): the positions reported on the tow, in time order
CREATE OR REPLACE FUNCTION driverroute(towingid integer)
RETURNS TABLE ("Name" text, "DriverId" integer, "latitude" double precision, "Longitude" double precision,
    "OnLocationDate" timestamp, "Phone" text)
LANGUAGE sql STABLE AS $$
    SELECT concat_ws(' ', u.first_name, u.last_name), l.driver_id, l.latitude, l.longitude, l.on_location_date, u.phone::text
    FROM driver_locations l LEFT JOIN users u ON u.user_id = l.driver_id
    WHERE l.towing_id = driverroute.towingid
    ORDER BY l.on_location_date, l.id
$$;

-- SP_UpdateETA(@AgencyGUID, @ETA) (DriverLocationController.UpdateETAtoPickUpLocation)
CREATE OR REPLACE FUNCTION sp_updateeta(agencyguid text, eta text) RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dispatches d SET eta = sp_updateeta.eta, modified_date = now() WHERE d.agency_guid = agencyguid;
    IF NOT FOUND THEN
        RAISE EXCEPTION 'No dispatch for agency GUID %', agencyguid;
    END IF;
END $$;

-- SelectRequestNotification(@UserId) (WreckersController): the notifications of the user's tow company (a user of no
-- company sees all) that are unread or carry an unread note, newest first.
CREATE OR REPLACE FUNCTION selectrequestnotification(userid integer)
RETURNS TABLE ("TCN" text, "RequestDateTime" text, "StatusId" integer, "DispatchId" integer, "TowingId" integer,
    "RequestId" integer, "ShowNotification" boolean, "TowCompany" text, "Status" text, "TowedFrom" text,
    "OfficerName" text, "SNote" text)
LANGUAGE sql STABLE AS $$
    SELECT t.tcn::text, to_char(COALESCE(d.request_date_time, n.created_date), 'MM/DD/YYYY HH12:MI AM'), n.status_id,
        COALESCE(n.dispatch_id, 0), n.towing_id, n.request_detail_id, n.show_notification, w.wrecker_name::text,
        s.description::text, t.towed_from, t.officer_name, CASE WHEN n.show_note THEN n.note END
    FROM request_notifications n JOIN users u ON u.user_id = selectrequestnotification.userid
    LEFT JOIN dispatches d ON d.dispatch_id = n.dispatch_id
    LEFT JOIN tows t ON t.towing_id = n.towing_id
    LEFT JOIN wreckers w ON w.wrecker_id = n.wrecker_id
    LEFT JOIN dispatch_statuses s ON s.status_id = n.status_id
    WHERE (u.wrecker_id = 0 OR n.wrecker_id = u.wrecker_id)
      AND (n.show_notification OR (n.show_note AND n.note IS NOT NULL))
    ORDER BY n.request_detail_id DESC
$$;

-- UpdateRequestNotification / UpdateNotesNotification(@RequestDetaiId, @UserId) (WreckersController): the
-- notification, or its note, read by the user
CREATE OR REPLACE FUNCTION updaterequestnotification(requestdetaiid integer, userid integer) RETURNS void LANGUAGE sql AS $$
    UPDATE request_notifications SET show_notification = false, read_by = userid, read_date = now()
    WHERE request_detail_id = requestdetaiid
$$;

CREATE OR REPLACE FUNCTION updatenotesnotification(requestdetaiid integer, userid integer) RETURNS void LANGUAGE sql AS $$
    UPDATE request_notifications SET show_note = false, read_by = userid, read_date = now()
    WHERE request_detail_id = requestdetaiid
$$;

-- GetEffectivedates(@ZoneId, @WreckerType) (TowRotationController): the zone's rotations for the wrecker type (a
-- rotation of no type counts for all; type 0 = any), newest first; EffId 1 = the one in force today, else 0.
CREATE OR REPLACE FUNCTION geteffectivedates(zoneid integer, wreckertype integer)
RETURNS TABLE ("RRId" integer, "EffectiveDate" text, "EffId" integer)
LANGUAGE sql STABLE AS $$
    WITH r AS (SELECT * FROM rotations x WHERE x.zone_id = geteffectivedates.zoneid
                 AND (COALESCE(wreckertype, 0) = 0 OR x.wrecker_type_id IS NULL OR x.wrecker_type_id = wreckertype))
    SELECT r.rr_id, to_char(r.effective_date, 'MM/DD/YYYY'),
        CASE WHEN r.rr_id = (SELECT c.rr_id FROM r c WHERE c.effective_date <= now()
                             ORDER BY c.effective_date DESC, c.rr_id DESC LIMIT 1) THEN 1 ELSE 0 END
    FROM r ORDER BY r.effective_date DESC, r.rr_id DESC
$$;

-- GetWreckerRotation1(@TypeId, @ZoneId, @RRId, @Mode) (TowRotationController.GETWreckers): the companies of rotation
-- RRId (0 = the zone's rotation in force), in rotation order. Mode 1 = that rotation only (read-only, EnableStatus 0);
-- any other mode = for editing: also the zone's other active companies of the wrecker types (TypeId: comma-separated
-- ids, empty or 0 = any) after them, not taking part (Status 'false'), EnableStatus 1.
CREATE OR REPLACE FUNCTION getwreckerrotation1(typeid text, zoneid integer, rrid integer, mode integer)
RETURNS TABLE ("Id" integer, "WreckerId" integer, "WreckerName" text, "RotDays" integer, "RotationOrder" integer,
    "SlNo" integer, "Status" text, "EnableStatus" integer)
LANGUAGE sql STABLE AS $$
    WITH rot AS (SELECT r.* FROM rotations r
                 WHERE r.rr_id = COALESCE(NULLIF(getwreckerrotation1.rrid, 0),
                       (SELECT x.rr_id FROM rotations x WHERE x.zone_id = getwreckerrotation1.zoneid AND x.effective_date <= now()
                        ORDER BY x.effective_date DESC, x.rr_id DESC LIMIT 1))),
    lst AS (SELECT rw.id, rw.wrecker_id, rw.rotation_order FROM rotation_wreckers rw JOIN rot ON rot.rr_id = rw.rr_id
            UNION ALL
            SELECT 0, w.wrecker_id, NULL FROM wreckers w
            WHERE COALESCE(getwreckerrotation1.mode, 0) <> 1 AND w.is_active AND w.zone_id = getwreckerrotation1.zoneid
              AND (COALESCE(NULLIF(trim(typeid), ''), '0') = '0'
                   OR w.wrecker_type_id::text = ANY (string_to_array(replace(typeid, ' ', ''), ',')))
              AND NOT EXISTS (SELECT 1 FROM rotation_wreckers rw JOIN rot ON rot.rr_id = rw.rr_id WHERE rw.wrecker_id = w.wrecker_id))
    SELECT l.id, l.wrecker_id, w.wrecker_name::text, COALESCE((SELECT rot.rot_days FROM rot), 0), l.rotation_order,
        (row_number() OVER (ORDER BY l.rotation_order NULLS LAST, w.wrecker_name))::integer,
        CASE WHEN l.rotation_order IS NULL THEN 'false' ELSE 'true' END,
        CASE WHEN getwreckerrotation1.mode = 1 THEN 0 ELSE 1 END
    FROM lst l JOIN wreckers w ON w.wrecker_id = l.wrecker_id
    ORDER BY l.rotation_order NULLS LAST, w.wrecker_name
$$;

-- dbo.SetRotations (TowRotationController.SetRotation, SqlClient with table-valued parameter @Rotations of type
-- WreckerRotation (WreckerId, RotationOrder), which arrives as jsonb): a new rotation of the zone from the effective
-- date; its wrecker type is the one its companies share (none if they differ). RRIdOut = the new rotation's id.
DO $$ BEGIN
    CREATE TYPE wreckerrotation AS (wreckerid integer, rotationorder integer);
EXCEPTION WHEN duplicate_object THEN NULL;
END $$;

CREATE OR REPLACE FUNCTION setrotations(zoneid integer, userid integer, isregular integer, effectivedate timestamp,
    rotdays integer, rotations jsonb, OUT rridout integer)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO rotations (zone_id, wrecker_type_id, is_regular, effective_date, rot_days, created_by)
    SELECT zoneid, CASE WHEN count(DISTINCT w.wrecker_type_id) = 1 THEN min(w.wrecker_type_id) END, COALESCE(isregular, 1),
        COALESCE(effectivedate, now()), rotdays, userid
    FROM jsonb_populate_recordset(NULL::wreckerrotation, COALESCE(setrotations.rotations, '[]')) x
    LEFT JOIN wreckers w ON w.wrecker_id = x.wreckerid
    RETURNING rr_id INTO rridout;
    INSERT INTO rotation_wreckers (rr_id, wrecker_id, rotation_order)
    SELECT rridout, x.wreckerid, x.rotationorder
    FROM jsonb_populate_recordset(NULL::wreckerrotation, COALESCE(setrotations.rotations, '[]')) x;
END $$;
