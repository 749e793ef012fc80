-- Stand-ins for the SQL Server procedures of the release jobs (DC_AIMSEntities and SqlClient): released vehicles,
-- a tow's release details and names (ReleaseTowsController), its fee lines (RatesController; Select_Rates1 is also
-- read by the searches of SearchTowedVehicleController), the release with its payments
-- (ReleasePaymentInfoController, dbo.SaveReleasePayment) and the impound release (ImpoundReleaseController).
-- How procedures become functions: see the top of stubs/SqlServer/Program.cs. Fee rules: schema.sql, "Charges".

-- A date and a time as the callers send them (text, e.g. 03/15/2024 and 10:30 AM); now() when both are empty.
CREATE OR REPLACE FUNCTION release_timestamp(d text, t text DEFAULT NULL)
RETURNS timestamp LANGUAGE sql STABLE AS $$
    SELECT COALESCE(NULLIF(trim(COALESCE(d, '') || ' ' || COALESCE(t, '')), '')::timestamp, now()::timestamp(0))
$$;

-- A tow's fee lines: its saved lines that are not deleted, then for every active charge type that applies and has
-- no saved line (deleted or not) the line computed from the rate in force on the tow's date. Shared by
-- Select_Rates1 and Mob_Select_Rates_DC, which differ only in column types.
CREATE OR REPLACE FUNCTION release_fee_lines(p_towing_id integer)
RETURNS TABLE (description text, towing_id integer, rate numeric, quantity text, amount numeric, tax numeric,
               total numeric, actual_id integer, waive_amount numeric, exact_amount numeric, waive_category integer,
               waive_reason text, modified_by text, modified_date text, charge_id integer, is_deleted boolean,
               other_waive_reason text, quantity_int integer, actual_amount numeric, actual_subtotal numeric)
LANGUAGE sql STABLE AS $$
    WITH t AS (
        SELECT w.towing_id, COALESCE(w.towed_date, w.received_date, w.created_date)::date AS tow_date,
               GREATEST(1, COALESCE(w.released_date, now())::date
                           - COALESCE(w.received_date, w.towed_date, w.created_date)::date) AS days,
               w.is_extra_lab_fee, w.is_extra_dist_fee
        FROM tows w WHERE w.towing_id = p_towing_id),
    computed AS (
        SELECT c.charge_type_id, c.description, r.rate, CASE c.basis WHEN 'DAY' THEN t.days ELSE 1 END AS qty,
               c.tax_percent, t.towing_id
        FROM t CROSS JOIN charge_types c
        CROSS JOIN LATERAL (SELECT cr.rate FROM charge_rates cr
                            WHERE cr.charge_type_id = c.charge_type_id AND cr.effective_date::date <= t.tow_date
                              AND (cr.end_date IS NULL OR cr.end_date::date >= t.tow_date)
                            ORDER BY cr.effective_date DESC LIMIT 1) r
        WHERE c.is_active AND (c.basis IN ('TOW', 'DAY', 'FLAT') OR (c.basis = 'LABOR' AND t.is_extra_lab_fee)
                               OR (c.basis = 'DIST' AND t.is_extra_dist_fee))
          AND NOT EXISTS (SELECT 1 FROM tow_fees f WHERE f.towing_id = t.towing_id AND f.charge_id = c.charge_type_id))
    SELECT description, towing_id, rate, quantity, amount, tax, total, actual_id, waive_amount, exact_amount,
           waive_category, waive_reason, modified_by, modified_date, charge_id, is_deleted, other_waive_reason,
           quantity_int, actual_amount, actual_amount - COALESCE(waive_amount, 0)
    FROM (
        SELECT f.description, f.towing_id, f.rate, f.quantity, f.amount, f.tax, f.total, f.actual_id, f.waive_amount,
               f.exact_amount, f.waive_category, f.waive_reason, u.user_name::text AS modified_by,
               to_char(COALESCE(f.modified_date, f.created_date), 'MM/DD/YYYY HH12:MI AM') AS modified_date,
               f.charge_id, f.is_deleted, f.other_waive_reason,
               CASE WHEN f.quantity ~ '^\s*\d+\s*$' THEN trim(f.quantity)::integer END AS quantity_int,
               COALESCE(f.exact_amount, f.amount) AS actual_amount
        FROM tow_fees f LEFT JOIN users u ON u.user_id = COALESCE(f.modified_by, f.created_by)
        WHERE f.towing_id = p_towing_id AND NOT f.is_deleted
        UNION ALL
        SELECT c.description, c.towing_id, c.rate, c.qty::text, c.rate * c.qty,
               round(c.rate * c.qty * c.tax_percent / 100, 2), c.rate * c.qty + round(c.rate * c.qty * c.tax_percent / 100, 2),
               0, 0, c.rate * c.qty, NULL, NULL, NULL, NULL, c.charge_type_id, false, NULL, c.qty, c.rate * c.qty
        FROM computed c) l
    ORDER BY charge_id, actual_id
$$;

-- dbo.Select_Rates1(@towingId): the tow's fee lines (RatesController.GET, SearchTowedVehicleController).
-- ActualAmount is the line's amount before its waiver, ActualSubtotal after it, TaxAmount its tax.
CREATE OR REPLACE FUNCTION select_rates1(towingid integer)
RETURNS TABLE ("Description" text, "Towing_Id" integer, "Rate" numeric, "Quantity" text, "Amount" numeric,
               "Tax" double precision, "Total" numeric, "Actual_Id" integer, "Waive_Amount" numeric,
               "Exact_Amount" numeric, "Waive_Category" integer, "Waive_Reason" text, "Modified_By" text,
               "Modified_Date" text, "Charge_Id" integer, "Is_Deleted" boolean, "Other_WaiveReason" text,
               "Quantity_Int" integer, "ActualAmount" numeric, "ActualSubtotal" numeric, "TaxAmount" numeric)
LANGUAGE sql STABLE AS $$
    SELECT description, towing_id, rate, quantity, amount, tax::double precision, total, actual_id, waive_amount,
           exact_amount, waive_category, waive_reason, modified_by, modified_date, charge_id, is_deleted,
           other_waive_reason, quantity_int, actual_amount, actual_subtotal, tax
    FROM release_fee_lines(select_rates1.towingid)
$$;

-- dbo.Mob_Select_Rates_DC(@Towing_Id): the same fee lines, amounts as floats (ReleaseTowsController).
CREATE OR REPLACE FUNCTION mob_select_rates_dc(towing_id integer)
RETURNS TABLE ("Description" text, "Towing_Id" integer, "Rate" numeric, "Quantity" text, "Amount" double precision,
               "Tax" double precision, "Total" double precision, "Actual_Id" integer, "Waive_Amount" numeric,
               "Exact_Amount" numeric, "Waive_Category" integer, "Waive_Reason" text, "Modified_By" text,
               "Modified_Date" text, "Charge_Id" integer, "Is_Deleted" boolean, "Other_WaiveReason" text)
LANGUAGE sql STABLE AS $$
    SELECT description, towing_id, rate, quantity, amount::double precision, tax::double precision,
           total::double precision, actual_id, waive_amount, exact_amount, waive_category, waive_reason,
           modified_by, modified_date, charge_id, is_deleted, other_waive_reason
    FROM release_fee_lines(mob_select_rates_dc.towing_id)
$$;

-- dbo.MobSaveReleaseFee(...): adds a fee line (Actual_Id 0) or updates one, waivers included. What the caller leaves
-- out is taken from the tow's computed line of that charge, else from the charge's current rate; Total defaults to amount - waiver + tax. The waiver's
-- category is the waive reason (Get_WaiveReason) named by Waive_Reason, by id or description.
CREATE OR REPLACE FUNCTION mobsavereleasefee(actual_id integer DEFAULT NULL, towing_id integer DEFAULT NULL,
    charge_id integer DEFAULT NULL, created_by integer DEFAULT NULL, total numeric DEFAULT NULL,
    waive_reason text DEFAULT NULL, waive_amount numeric DEFAULT NULL, exact_amount numeric DEFAULT NULL,
    admin_fees numeric DEFAULT NULL, rate numeric DEFAULT NULL, amount numeric DEFAULT NULL, tax numeric DEFAULT NULL,
    quantity text DEFAULT NULL, description text DEFAULT NULL, is_deleted boolean DEFAULT NULL,
    other_waivereason text DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    c record;
    ct record;
    cat integer;
    v_rate numeric;
    v_quantity text;
    v_amount numeric;
    v_tax numeric;
BEGIN
    SELECT w.waive_reason_id INTO cat FROM waive_reasons w
    WHERE w.waive_reason_id::text = trim(mobsavereleasefee.waive_reason)
       OR lower(w.description) = lower(trim(mobsavereleasefee.waive_reason));
    IF COALESCE(mobsavereleasefee.actual_id, 0) <> 0 THEN
        UPDATE tow_fees f SET
            charge_id = COALESCE(mobsavereleasefee.charge_id, f.charge_id),
            description = COALESCE(mobsavereleasefee.description, f.description),
            rate = COALESCE(mobsavereleasefee.rate, f.rate),
            quantity = COALESCE(mobsavereleasefee.quantity, f.quantity),
            amount = COALESCE(mobsavereleasefee.amount, f.amount),
            tax = COALESCE(mobsavereleasefee.tax, f.tax),
            total = COALESCE(mobsavereleasefee.total, COALESCE(mobsavereleasefee.amount, f.amount)
                    - COALESCE(mobsavereleasefee.waive_amount, f.waive_amount, 0) + COALESCE(mobsavereleasefee.tax, f.tax, 0)),
            admin_fees = COALESCE(mobsavereleasefee.admin_fees, f.admin_fees),
            exact_amount = COALESCE(mobsavereleasefee.exact_amount, f.exact_amount),
            waive_amount = COALESCE(mobsavereleasefee.waive_amount, f.waive_amount),
            waive_category = COALESCE(cat, f.waive_category),
            waive_reason = COALESCE(mobsavereleasefee.waive_reason, f.waive_reason),
            other_waive_reason = COALESCE(mobsavereleasefee.other_waivereason, f.other_waive_reason),
            is_deleted = COALESCE(mobsavereleasefee.is_deleted, f.is_deleted),
            modified_by = mobsavereleasefee.created_by, modified_date = now()
        WHERE f.actual_id = mobsavereleasefee.actual_id;
        IF NOT FOUND THEN
            RAISE EXCEPTION 'Fee line % does not exist', mobsavereleasefee.actual_id;
        END IF;
        RETURN;
    END IF;
    SELECT l.* INTO c FROM release_fee_lines(mobsavereleasefee.towing_id) l
    WHERE l.charge_id = mobsavereleasefee.charge_id AND l.actual_id = 0;
    SELECT t.description, t.tax_percent, r.rate INTO ct FROM charge_types t
    LEFT JOIN LATERAL (SELECT cr.rate FROM charge_rates cr WHERE cr.charge_type_id = t.charge_type_id
                       AND cr.effective_date <= now() AND (cr.end_date IS NULL OR cr.end_date::date >= now()::date)
                       ORDER BY cr.effective_date DESC LIMIT 1) r ON true
    WHERE t.charge_type_id = mobsavereleasefee.charge_id;
    v_rate := COALESCE(mobsavereleasefee.rate, c.rate, ct.rate);
    v_quantity := COALESCE(mobsavereleasefee.quantity, c.quantity, '1');
    v_amount := COALESCE(mobsavereleasefee.amount, c.amount,
                         v_rate * NULLIF(substring(v_quantity FROM '^\s*(\d+(\.\d+)?)'), '')::numeric);
    v_tax := COALESCE(mobsavereleasefee.tax, c.tax, round(v_amount * COALESCE(ct.tax_percent, 0) / 100, 2));
    INSERT INTO tow_fees (towing_id, charge_id, description, rate, quantity, amount, tax, total, admin_fees,
                          exact_amount, waive_amount, waive_category, waive_reason, other_waive_reason, is_deleted,
                          created_by)
    VALUES (mobsavereleasefee.towing_id, mobsavereleasefee.charge_id,
            COALESCE(mobsavereleasefee.description, ct.description), v_rate, v_quantity, v_amount, v_tax,
            COALESCE(mobsavereleasefee.total, v_amount - COALESCE(mobsavereleasefee.waive_amount, 0) + v_tax),
            mobsavereleasefee.admin_fees, COALESCE(mobsavereleasefee.exact_amount, v_amount),
            mobsavereleasefee.waive_amount, cat, mobsavereleasefee.waive_reason, mobsavereleasefee.other_waivereason,
            COALESCE(mobsavereleasefee.is_deleted, false), mobsavereleasefee.created_by);
END
$$;

-- dbo.MobReleaseFeeDelete(@ActualId, @OutputId OUTPUT): marks the fee line deleted; OutputId 1 when it was there
-- (and not yet deleted), else 0.
CREATE OR REPLACE FUNCTION mobreleasefeedelete(actualid integer, OUT outputid integer)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE tow_fees SET is_deleted = true, modified_date = now() WHERE actual_id = actualid AND NOT is_deleted;
    outputid := CASE WHEN FOUND THEN 1 ELSE 0 END;
END
$$;

-- The rows of dbo.SaveReleasePayment's table-valued parameter @PaymentDetail (type TowPaymentType), in the
-- column order ReleasePaymentInfoController builds them.
DO $$ BEGIN
    IF NOT EXISTS (SELECT 1 FROM pg_type WHERE typname = 'towpaymenttype') THEN
        CREATE TYPE towpaymenttype AS (towingid integer, paymentid integer, paymenttypeid integer,
            amount double precision, createdby integer, payeetypeid integer, payeeid integer, otherpayee text);
    END IF;
END $$;

-- dbo.SaveReleasePayment(...): records the tow's release (one per tow, saved again over the same row) and its
-- payments (PaymentId 0 = new, else updated), and marks the tow released on the release date. The payee of the
-- release is the first payment's: its type, and the other payee's name, the tow's name PayeeId, or the owner.
CREATE OR REPLACE FUNCTION savereleasepayment(towingid integer, releasedby text DEFAULT NULL,
    releaseddate text DEFAULT NULL, releasetime text DEFAULT NULL, releasedto text DEFAULT NULL,
    ownerfirstname text DEFAULT NULL, ownerid integer DEFAULT NULL, address1 text DEFAULT NULL,
    dlnumber text DEFAULT NULL, cityname text DEFAULT NULL, zip text DEFAULT NULL, releasephonenum text DEFAULT NULL,
    state integer DEFAULT NULL, releasesignature bytea DEFAULT NULL, paymentdetail jsonb DEFAULT '[]',
    action_taken text DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    released timestamp := release_timestamp(releaseddate, releasetime);
    rel integer;
    pay1 towpaymenttype;
BEGIN
    IF NOT EXISTS (SELECT 1 FROM tows WHERE towing_id = towingid AND NOT delete_flag) THEN
        RAISE EXCEPTION 'Tow % does not exist', towingid;
    END IF;
    SELECT * INTO pay1 FROM jsonb_populate_recordset(NULL::towpaymenttype, paymentdetail) LIMIT 1;
    INSERT INTO releases AS r (towing_id, released_by, released_date, released_to, owner_first_name, owner_id, address1,
                               dl_number, id_state, city_name, zip, release_phone_num, release_signature, action_taken,
                               payee_type_id, payee_name)
    VALUES (towingid, releasedby, released, releasedto, ownerfirstname, NULLIF(ownerid, 0), address1, dlnumber,
            NULLIF(state, 0), cityname, zip, releasephonenum, releasesignature, savereleasepayment.action_taken,
            NULLIF(pay1.payeetypeid, 0),
            COALESCE(NULLIF(pay1.otherpayee, ''),
                     (SELECT n.name FROM tow_names n WHERE n.name_id = pay1.payeeid AND n.towing_id = towingid),
                     ownerfirstname))
    ON CONFLICT (towing_id) DO UPDATE SET released_by = EXCLUDED.released_by, released_date = EXCLUDED.released_date,
        released_to = EXCLUDED.released_to, owner_first_name = EXCLUDED.owner_first_name, owner_id = EXCLUDED.owner_id,
        address1 = EXCLUDED.address1, dl_number = EXCLUDED.dl_number, id_state = EXCLUDED.id_state,
        city_name = EXCLUDED.city_name, zip = EXCLUDED.zip, release_phone_num = EXCLUDED.release_phone_num,
        release_signature = COALESCE(EXCLUDED.release_signature, r.release_signature),
        action_taken = EXCLUDED.action_taken, payee_type_id = COALESCE(EXCLUDED.payee_type_id, r.payee_type_id),
        payee_name = EXCLUDED.payee_name
    RETURNING release_id INTO rel;

    UPDATE payments p SET payment_type_id = d.paymenttypeid, amount = d.amount, payee_type = NULLIF(d.payeetypeid, 0),
        payee_id = NULLIF(d.payeeid, 0), other_payee = d.otherpayee, release_id = rel
    FROM jsonb_populate_recordset(NULL::towpaymenttype, paymentdetail) d
    WHERE COALESCE(d.paymentid, 0) <> 0 AND p.payment_id = d.paymentid AND p.towing_id = savereleasepayment.towingid;
    INSERT INTO payments (towing_id, release_id, payment_type_id, amount, payee_type, payee_id, other_payee, created_by)
    SELECT savereleasepayment.towingid, rel, d.paymenttypeid, d.amount, NULLIF(d.payeetypeid, 0), NULLIF(d.payeeid, 0), d.otherpayee,
           NULLIF(d.createdby, 0)
    FROM jsonb_populate_recordset(NULL::towpaymenttype, paymentdetail) d
    WHERE COALESCE(d.paymentid, 0) = 0;

    UPDATE tows SET storage_status_id = 4, released_date = released, modified_date = now() WHERE towing_id = towingid;
END
$$;

-- dbo.Mob_Select_Towing_Release_Details(@towingId): the tow's release (ReleaseTowsController, ReleasePaymentInfo);
-- no row when the tow has none. ReceiptNo is the release's number.
CREATE OR REPLACE FUNCTION mob_select_towing_release_details(towingid integer)
RETURNS TABLE ("Towing_Id" integer, "Vehicle_Type_Id" integer, "Vehicle_Released_Date" text,
               "Vehicle_Released_Time" text, "Owner_First_Name" text, "Released_To" text, "Id_num" text,
               "Id_State" integer, "Address1" text, "Zip" text, "Released_By" text, "City_Name" text,
               "Release_Phone_Num" text, "state_Code" text, "Owner_Id" integer, "TowImage" bytea, "PayeeType" text,
               "PayeeName" text, "ReceiptNo" text)
LANGUAGE sql STABLE AS $$
    SELECT r.towing_id, t.vehicle_type_id, to_char(r.released_date, 'MM/DD/YYYY'), to_char(r.released_date, 'HH12:MI AM'),
           r.owner_first_name, r.released_to, r.dl_number, r.id_state, r.address1, r.zip, r.released_by, r.city_name,
           r.release_phone_num, s.state_code, r.owner_id, r.release_signature, pt.description, r.payee_name,
           r.release_id::text
    FROM releases r JOIN tows t USING (towing_id)
    LEFT JOIN states s ON s.state_id = r.id_state
    LEFT JOIN payee_types pt ON pt.payee_type_id = r.payee_type_id
    WHERE r.towing_id = mob_select_towing_release_details.towingid
$$;

-- dbo.GetPaymentDetail(@TowingId): the tow's payments, in the order they were made.
CREATE OR REPLACE FUNCTION getpaymentdetail(towingid integer)
RETURNS TABLE ("Payment_Id" integer, "Payment_Type_Id" integer, "Amount" double precision, "Created_By" integer,
               "Created_date" timestamp, "Payee_Type" integer, "Payee_Id" integer, "Other_Payee" text)
LANGUAGE sql STABLE AS $$
    SELECT p.payment_id, p.payment_type_id, p.amount, p.created_by, p.created_date, p.payee_type, p.payee_id, p.other_payee
    FROM payments p WHERE p.towing_id = getpaymentdetail.towingid ORDER BY p.payment_id
$$;

-- dbo.FI_ReleasedVehicles: the released tows, latest release first (ReleaseTowsController.GET).
CREATE OR REPLACE FUNCTION fi_releasedvehicles()
RETURNS TABLE ("Towing_Id" integer, "Status" text, "VIN" text, "TAG" text, "Make" text, "Color" text,
               "ReleaseBy" text, "ReleasedDate" text, "TCN" text)
LANGUAGE sql STABLE AS $$
    SELECT t.towing_id, s.description, t.vin, t.tag, COALESCE(m.description, t.unknown_make), c.description,
           COALESCE(r.released_by, u.user_name), to_char(t.released_date, 'MM/DD/YYYY HH12:MI AM'), t.tcn
    FROM tows t JOIN storage_statuses s ON s.status_id = t.storage_status_id
    LEFT JOIN makes m ON m.make_id = t.make_id
    LEFT JOIN colors c ON c.color_id = t.color_id
    LEFT JOIN releases r ON r.towing_id = t.towing_id
    LEFT JOIN users u ON u.user_id = r.impound_released_by
    WHERE s.code = 'RELEASED' AND NOT t.delete_flag
    ORDER BY t.released_date DESC NULLS LAST, t.towing_id DESC
$$;

-- dbo.Mob_Select_Name(@Towing_Id, @Type): the tow's people of that type (O owner, L lien holder, X other; all when
-- no type is given).
CREATE OR REPLACE FUNCTION mob_select_name(towing_id integer, type text DEFAULT NULL)
RETURNS TABLE ("Name" text, "Id" integer, "Address1" text, "Address2" text, "City" text, "State" text,
               "Zipcode" text, "Notification_Date" timestamp)
LANGUAGE sql STABLE AS $$
    SELECT n.name, n.name_id, n.address1, n.address2, n.city, n.state, n.zipcode, n.notification_date
    FROM tow_names n
    WHERE n.towing_id = mob_select_name.towing_id
      AND (NULLIF(trim(mob_select_name.type), '') IS NULL OR n.name_type = upper(trim(mob_select_name.type)))
    ORDER BY n.name_id
$$;

-- dbo.FI_SaveImpRelease(@TowingId, @DriveMode, @ReleasedDate, @UserId): the vehicle leaves the impound lot (driven
-- or towed away, DriveMode): kept on the tow's release, the tow released (on that date unless it already was)
-- and its space freed.
CREATE OR REPLACE FUNCTION fi_saveimprelease(towingid integer, drivemode integer DEFAULT NULL,
    releaseddate text DEFAULT NULL, userid integer DEFAULT NULL)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    released timestamp := release_timestamp(releaseddate);
BEGIN
    IF NOT EXISTS (SELECT 1 FROM tows WHERE towing_id = towingid AND NOT delete_flag) THEN
        RAISE EXCEPTION 'Tow % does not exist', towingid;
    END IF;
    INSERT INTO releases AS r (towing_id, drive_mode, impound_released_date, impound_released_by)
    VALUES (towingid, drivemode, released, NULLIF(userid, 0))
    ON CONFLICT (towing_id) DO UPDATE SET drive_mode = EXCLUDED.drive_mode,
        impound_released_date = EXCLUDED.impound_released_date, impound_released_by = EXCLUDED.impound_released_by;
    UPDATE tows SET storage_status_id = 4, released_date = COALESCE(released_date, released), space_id = NULL,
        row_id = NULL, modified_by = NULLIF(userid, 0), modified_date = now()
    WHERE towing_id = towingid;
END
$$;
