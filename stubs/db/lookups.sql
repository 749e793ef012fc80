-- Stand-ins for the SQL Server lookup procedures that the list controllers call through DC_AIMSEntities
-- vehicle lookups, the lot layout, dispatch, fee, damage and auction lookups, tow companies
-- (Load_Wrecker, FI_Save_Wrecker) and the DMV status (GetConfigDetails). Tables and seed rows: schema.sql.

-- FI_Make (MakeController), FI_Model(@Make_Id) (ModelController), FI_Color (ColorController)
CREATE OR REPLACE FUNCTION fi_make() RETURNS TABLE ("Make_Id" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT make_id, description FROM makes ORDER BY description $$;

CREATE OR REPLACE FUNCTION fi_model(make_id integer) RETURNS TABLE ("Model_Id" integer, "Description" text)
LANGUAGE sql STABLE AS $$
    SELECT m.model_id, m.description FROM models m WHERE m.make_id = fi_model.make_id ORDER BY m.description
$$;

CREATE OR REPLACE FUNCTION fi_color() RETURNS TABLE ("Color_Id" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT color_id, description FROM colors ORDER BY description $$;

-- FI_States(@countryId) (StatesController): the states of a country
CREATE OR REPLACE FUNCTION fi_states(countryid integer) RETURNS TABLE ("State_Id" integer, "State_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT s.state_id, s.state_name::text FROM states s WHERE s.country_id = fi_states.countryid ORDER BY s.state_name
$$;

-- FI_StorageLots (StorageLotController, ImpoundLotsController): the active lots
CREATE OR REPLACE FUNCTION fi_storagelots() RETURNS TABLE ("Storage_Id" integer, "Location_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT storage_id, location_name::text FROM storage_lots WHERE is_active ORDER BY location_name
$$;

-- A space is free while no tow holds it (schema.sql conventions); the tow's own space counts as free for it.
CREATE OR REPLACE FUNCTION lot_space_free(p_space_id integer, p_towing_id integer) RETURNS boolean
LANGUAGE sql STABLE AS $$
    SELECT NOT EXISTS (SELECT 1 FROM tows t WHERE t.space_id = p_space_id AND t.towing_id IS DISTINCT FROM p_towing_id)
$$;

-- FI_LotSection(@Storage_lot, @Towing_id, @Select_all) (StorageSectionController): Select_all 1 = every section of
-- the lot; otherwise the lot's non-auction sections with a free active space that fits the tow's vehicle type
-- (any type when the tow is unknown or has none).
CREATE OR REPLACE FUNCTION fi_lotsection(storage_lot integer, towing_id integer, select_all integer)
RETURNS TABLE ("Section_Id" integer, "Section_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT c.section_id, c.section_name::text
    FROM storage_sections c
    WHERE c.storage_id = fi_lotsection.storage_lot
      AND (fi_lotsection.select_all = 1 OR (NOT c.is_auction AND EXISTS (
            SELECT 1 FROM storage_rows w JOIN storage_spaces p ON p.row_id = w.row_id
            WHERE w.section_id = c.section_id AND p.is_active
              AND p.vehicle_type_id = COALESCE((SELECT t.vehicle_type_id FROM tows t
                                                WHERE t.towing_id = fi_lotsection.towing_id), p.vehicle_type_id)
              AND lot_space_free(p.space_id, fi_lotsection.towing_id))))
    ORDER BY c.section_id
$$;

-- FI_LotRow(@Storage_Id, @Section_Id, @Select_all) (SectionRowController): the rows of a section of the lot;
-- Select_all other than 1 keeps the rows with a free active space.
CREATE OR REPLACE FUNCTION fi_lotrow(storage_id integer, section_id integer, select_all integer)
RETURNS TABLE ("Row_Id" integer, "Row_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT w.row_id, w.row_name
    FROM storage_rows w JOIN storage_sections c ON c.section_id = w.section_id
    WHERE c.storage_id = fi_lotrow.storage_id AND w.section_id = fi_lotrow.section_id
      AND (fi_lotrow.select_all = 1 OR EXISTS (SELECT 1 FROM storage_spaces p WHERE p.row_id = w.row_id
                                               AND p.is_active AND lot_space_free(p.space_id, NULL)))
    ORDER BY w.row_id
$$;

-- FI_LotSpace(@Storage_Id, @Row_Id, @Select_all) (RowSpaceController): the spaces of a row of the lot;
-- Select_all 1 = every space, otherwise the free active ones.
CREATE OR REPLACE FUNCTION fi_lotspace(storage_id integer, row_id integer, select_all integer)
RETURNS TABLE ("Space_Id" integer, "Space_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT p.space_id, p.space_name::text
    FROM storage_spaces p JOIN storage_rows w ON w.row_id = p.row_id JOIN storage_sections c ON c.section_id = w.section_id
    WHERE c.storage_id = fi_lotspace.storage_id AND p.row_id = fi_lotspace.row_id
      AND (fi_lotspace.select_all = 1 OR (p.is_active AND lot_space_free(p.space_id, NULL)))
    ORDER BY p.space_id
$$;

-- LoadVehicleType (RowSpaceController), MOB_Select_Storage_Status (StorageStatusController)
CREATE OR REPLACE FUNCTION loadvehicletype() RETURNS TABLE ("TypeId" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT type_id, description FROM vehicle_types ORDER BY type_id $$;

CREATE OR REPLACE FUNCTION mob_select_storage_status() RETURNS TABLE ("Status_id" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT status_id, description FROM storage_statuses ORDER BY status_id $$;

-- Dispatch lookups: FI_Units (UnitsController), FI_CraneTypes (CraneTypeController), FI_TowingReasons
-- (TowingReasonsController), FI_SpecialEvent (SpecialEventsController), GetWreckerType and GetTowedTo and
-- GetRejectionReason (DispatchController), GetZones (TowRotationController).
CREATE OR REPLACE FUNCTION fi_units() RETURNS TABLE ("Unit_id" integer, "Unit_Name" text, "CADUnit" text)
LANGUAGE sql STABLE AS $$ SELECT unit_id, unit_name::text, cad_unit::text FROM tow_units ORDER BY unit_name $$;

CREATE OR REPLACE FUNCTION fi_cranetypes() RETURNS TABLE ("Crane_Type_Id" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT crane_type_id, description FROM crane_types ORDER BY crane_type_id $$;

CREATE OR REPLACE FUNCTION fi_towingreasons()
RETURNS TABLE ("Towing_Reason_Id" integer, "Description" text, "TowModuleCode" text, "CADReason" text, "CategoryId" integer)
LANGUAGE sql STABLE AS $$
    SELECT towing_reason_id, description::text, tow_module_code::text, cad_reason::text, COALESCE(category_id, 0)
    FROM towing_reasons ORDER BY description
$$;

CREATE OR REPLACE FUNCTION fi_specialevent() RETURNS TABLE ("Special_Event_Id" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT special_event_id, description FROM special_events ORDER BY description $$;

CREATE OR REPLACE FUNCTION getwreckertype() RETURNS TABLE ("WreckerTypeId" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT wrecker_type_id, description FROM wrecker_types ORDER BY wrecker_type_id $$;

CREATE OR REPLACE FUNCTION gettowedto() RETURNS TABLE ("TowedToId" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT towed_to_id, description FROM towed_to_places ORDER BY towed_to_id $$;

CREATE OR REPLACE FUNCTION getrejectionreason() RETURNS TABLE ("Id" integer, "Reason" text)
LANGUAGE sql STABLE AS $$ SELECT id, reason FROM rejection_reasons ORDER BY id $$;

CREATE OR REPLACE FUNCTION getzones() RETURNS TABLE ("ZoneId" integer, "ZoneName" text)
LANGUAGE sql STABLE AS $$ SELECT zone_id, zone_name FROM zones ORDER BY zone_name $$;

-- FI_CraneOperaters(@RoleId) (CraneOperatersController; TowModuleController matches User_First_Last_Name):
-- the active users of the role.
CREATE OR REPLACE FUNCTION fi_craneoperaters(roleid integer)
RETURNS TABLE ("USER_ID" integer, "User_Full_Name" text, "User_First_Last_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT u.user_id, concat_ws(', ', u.last_name, u.first_name), concat_ws(' ', u.first_name, u.last_name)
    FROM users u WHERE u.role_id = fi_craneoperaters.roleid AND u.active
    ORDER BY u.last_name, u.first_name
$$;

-- Select_Charge_Details(@ChargeIds, @EffectiveDate) (RatesController.GETChargeType sends both NULL): the active
-- charge types (of the comma-separated ids, if given) with the rate in force on the date (today if none) as Tow_Fee.
CREATE OR REPLACE FUNCTION select_charge_details(chargeids text DEFAULT NULL, effectivedate text DEFAULT NULL)
RETURNS TABLE ("Charge_Type_Id" integer, "Description" text, "Tow_Fee" text)
LANGUAGE sql STABLE AS $$
    SELECT c.charge_type_id, c.description::text, to_char(r.rate, 'FM999999990.00')
    FROM charge_types c
    LEFT JOIN LATERAL (SELECT cr.rate FROM charge_rates cr
                       WHERE cr.charge_type_id = c.charge_type_id
                         AND cr.effective_date::date <= COALESCE(NULLIF(effectivedate, '')::date, current_date)
                         AND (cr.end_date IS NULL OR cr.end_date::date >= COALESCE(NULLIF(effectivedate, '')::date, current_date))
                       ORDER BY cr.effective_date DESC LIMIT 1) r ON true
    WHERE c.is_active
      AND (NULLIF(chargeids, '') IS NULL OR c.charge_type_id::text = ANY (string_to_array(replace(chargeids, ' ', ''), ',')))
    ORDER BY c.charge_type_id
$$;

-- Select_Payment_Charge_Types (ReleasePaymentInfoController.GetPaymentMode)
CREATE OR REPLACE FUNCTION select_payment_charge_types() RETURNS TABLE ("Payment_Type_Id" integer, "Payment_Desc" text)
LANGUAGE sql STABLE AS $$ SELECT payment_type_id, payment_desc FROM payment_types ORDER BY payment_type_id $$;

-- Get_WaiveReason(@Reason_Id) (WaiveReasonController sends 0 = every active reason; otherwise that reason)
CREATE OR REPLACE FUNCTION get_waivereason(reason_id integer)
RETURNS TABLE ("WaiveReason_Id" integer, "Description" text, "Created_By" integer, "Created_Date" timestamp,
               "Modified_By" integer, "Modified_Date" timestamp, "Is_Active" boolean)
LANGUAGE sql STABLE AS $$
    SELECT w.waive_reason_id, w.description::text, w.created_by, w.created_date, w.modified_by, w.modified_date, w.is_active
    FROM waive_reasons w
    WHERE CASE WHEN COALESCE(get_waivereason.reason_id, 0) = 0 THEN w.is_active
               ELSE w.waive_reason_id = get_waivereason.reason_id END
    ORDER BY w.waive_reason_id
$$;

-- GetTicketTypes (TicketController), Select_RevertReason_List (AuctionController: the active reasons),
-- FI_AuctionDates (AuctionDatesController: the auctions not yet closed), GetCondition (AuctionScheduleController)
CREATE OR REPLACE FUNCTION gettickettypes() RETURNS TABLE ("TicketTypeId" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT ticket_type_id, description FROM ticket_types ORDER BY ticket_type_id $$;

CREATE OR REPLACE FUNCTION select_revertreason_list()
RETURNS TABLE ("Reason_Id" integer, "Reason_Desc" text, "Created_By" integer, "Created_Date" timestamp,
               "Modified_By" integer, "Modified_Date" timestamp, "Is_Active" boolean)
LANGUAGE sql STABLE AS $$
    SELECT reason_id, reason_desc::text, created_by, created_date, modified_by, modified_date, is_active
    FROM revert_reasons WHERE is_active ORDER BY reason_id
$$;

CREATE OR REPLACE FUNCTION fi_auctiondates() RETURNS TABLE ("AuctionId" integer, "AuctionDate" text)
LANGUAGE sql STABLE AS $$
    SELECT auction_id, to_char(auction_date, 'MM/DD/YYYY') FROM auctions WHERE NOT is_closed ORDER BY auction_date
$$;

CREATE OR REPLACE FUNCTION getcondition() RETURNS TABLE ("Id" integer, "Name" text)
LANGUAGE sql STABLE AS $$ SELECT id, name FROM vehicle_conditions ORDER BY id $$;

-- FI_DamageTypes, FI_Parts (DamageTypeController, PartsController)
CREATE OR REPLACE FUNCTION fi_damagetypes() RETURNS TABLE ("DamageId" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT damage_id, description FROM damage_types ORDER BY damage_id $$;

CREATE OR REPLACE FUNCTION fi_parts() RETURNS TABLE ("PartId" integer, "Description" text)
LANGUAGE sql STABLE AS $$ SELECT part_id, description FROM parts ORDER BY part_id $$;

-- Load_Wrecker(@isOnlyActive) (TowCompanyController.Get sends true): the tow companies, only the active ones if asked.
CREATE OR REPLACE FUNCTION load_wrecker(isonlyactive boolean)
RETURNS TABLE ("Wrecker_Name" text, "Wrecker_Id" integer, "Address1" text, "Address2" text, "City" text, "State" integer,
               "Zip" text, "Telephone" text, "Contact_Name" text, "ASL_Num" text, "ASL_Expiry_Month" text,
               "ASL_Expirty_Year" text, "TDLR" text, "TDLR_Expiry_Month" text, "TDLR_Expiry_Year" text, "Fax" text,
               "Email" text, "Code" text, "Latitude" text, "Longitude" text)
LANGUAGE sql STABLE AS $$
    SELECT w.wrecker_name::text, w.wrecker_id, w.address1, w.address2, w.city, w.state, w.zip::text, w.telephone::text,
           w.contact_name, w.asl_num, w.asl_expiry_month, w.asl_expiry_year, w.tdlr, w.tdlr_expiry_month,
           w.tdlr_expiry_year, w.fax::text, w.email, w.code::text, w.latitude, w.longitude
    FROM wreckers w
    WHERE w.is_active OR NOT COALESCE(load_wrecker.isonlyactive, false)
    ORDER BY w.wrecker_name
$$;

-- FI_Save_Wrecker(..., @wid OUTPUT) (TowCompanyController.POST): no id (or 0) adds a company and answers its new
-- id; an existing id is updated and answered; an id that names no company is an error (the caller answers -1).
CREATE OR REPLACE FUNCTION fi_save_wrecker(pwrecker_id integer, pwrecker_name text, pasl_num text, pasl_expiry_month text,
    pasl_expirty_year text, ptdlr text, ptdlr_expiry_month text, ptdlr_expiry_year text, paddress1 text, paddress2 text,
    pcity text, pstate integer, pzip text, ptelephone text, pfax text, pcontact_name text, pcontact_phone text,
    pemail text, pwebsite text, pcreated_by integer, pmodified_by integer, pacceptance_time integer, pcode text,
    pnumberofunits integer, OUT wid integer)
LANGUAGE plpgsql AS $$
BEGIN
    IF COALESCE(pwrecker_id, 0) = 0 THEN
        INSERT INTO wreckers (wrecker_name, asl_num, asl_expiry_month, asl_expiry_year, tdlr, tdlr_expiry_month,
            tdlr_expiry_year, address1, address2, city, state, zip, telephone, fax, contact_name, contact_phone, email,
            website, created_by, acceptance_time, code, number_of_units)
        VALUES (pwrecker_name, pasl_num, pasl_expiry_month, pasl_expirty_year, ptdlr, ptdlr_expiry_month,
            ptdlr_expiry_year, paddress1, paddress2, pcity, pstate, pzip, ptelephone, pfax, pcontact_name, pcontact_phone,
            pemail, pwebsite, pcreated_by, pacceptance_time, pcode, pnumberofunits)
        RETURNING wrecker_id INTO wid;
    ELSE
        UPDATE wreckers SET wrecker_name = pwrecker_name, asl_num = pasl_num, asl_expiry_month = pasl_expiry_month,
            asl_expiry_year = pasl_expirty_year, tdlr = ptdlr, tdlr_expiry_month = ptdlr_expiry_month,
            tdlr_expiry_year = ptdlr_expiry_year, address1 = paddress1, address2 = paddress2, city = pcity,
            state = pstate, zip = pzip, telephone = ptelephone, fax = pfax, contact_name = pcontact_name,
            contact_phone = pcontact_phone, email = pemail, website = pwebsite, acceptance_time = pacceptance_time,
            code = pcode, number_of_units = pnumberofunits, modified_by = pmodified_by, modified_date = now()
        WHERE wrecker_id = pwrecker_id
        RETURNING wrecker_id INTO wid;
        IF wid IS NULL THEN
            RAISE EXCEPTION 'No tow company with id %', pwrecker_id;
        END IF;
    END IF;
END
$$;

-- GetConfigDetails (ConfigurationController.GetDMVStatus answers the first row: DMVStatus)
CREATE OR REPLACE FUNCTION getconfigdetails()
RETURNS TABLE ("Name" text, "Value" text, "isMobileActive" boolean, "isWebActive" boolean)
LANGUAGE sql STABLE AS $$
    SELECT name::text, value, is_mobile_active, is_web_active FROM config_details ORDER BY id
$$;
