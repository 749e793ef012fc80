-- Stand-in for the program's SQL Server database (DC_AIMS): its tables and seed rows, in PostgreSQL.
-- Applied on every start: tables are created if missing and seed rows inserted only where absent.
-- The procedures are functions in the other .sql files of this folder, applied after this one.

-- Users. The seed user "admin" has password "Admin@123", hashed by System.Web.Helpers.Crypto.HashPassword.
CREATE TABLE IF NOT EXISTS users (
    user_id serial PRIMARY KEY,
    user_name varchar(100) NOT NULL UNIQUE,
    password text NOT NULL,
    email varchar(200),
    first_name varchar(100),
    last_name varchar(100),
    role_id int NOT NULL,
    wrecker_id int NOT NULL DEFAULT 0,
    pin_id int,
    reset_token text,
    active boolean NOT NULL DEFAULT true
);
INSERT INTO users (user_id, user_name, password, email, first_name, last_name, role_id, wrecker_id, pin_id)
VALUES (1, 'admin', 'APxm08bB4+0/20Wi+60YA4zmj3+gAIg+ebq6AzEabCrbsVCGsGuARi91acsxlbeClg==', 'admin@localhost', 'Ada', 'Admin', 1, 0, 1234)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('users', 'user_id'), GREATEST((SELECT max(user_id) FROM users), 1));

-- Conventions for the function writers:
-- * Lookup ids are fixed integers; the program often sends 0 for "none": store NULLIF(x, 0) and LEFT JOIN lookups.
--   Only ownership links carry foreign keys (child rows -> tows, layout levels, models -> makes, states -> countries).
-- * Tow status = tows.storage_status_id (storage_statuses); dispatch progress = dispatches.status_id (dispatch_statuses);
--   the CAD event state of a dispatch = dispatches.unit_status_id (unit_statuses, 0..3 as CADCall reads them).
-- * A new tow gets its TCN from the column default (tcn_seq): insert without tcn.
-- * A tow's place is tows.storage_id/section_id/row_id/space_id; a space is occupied while a tow holds its space_id
--   (unique), so freeing a space = setting the tow's space_id (and row_id) to NULL.
-- * Dates are timestamps; the functions format them to text where a result column is a string.

CREATE TABLE IF NOT EXISTS roles (role_id int PRIMARY KEY, role_name text NOT NULL);
INSERT INTO roles VALUES (1,'Administrator'),(2,'Lot Staff'),(3,'Dispatcher'),(4,'Tow Company'),(5,'Auction Staff'),
  (6,'Release Clerk'),(7,'Crane Operator') ON CONFLICT DO NOTHING;

-- Seed users besides admin (all with password Admin@123): crane operators (role 7, FI_CraneOperaters(7) as
-- TowModuleController asks) who drive for a tow company, a tow-company user, and user 107, the creator
-- TowModuleController names for tow-module dispatches (inactive: no login).
ALTER TABLE users ADD COLUMN IF NOT EXISTS phone varchar(30);
ALTER TABLE users ADD COLUMN IF NOT EXISTS reset_token_date timestamp;
ALTER TABLE users ADD COLUMN IF NOT EXISTS created_date timestamp NOT NULL DEFAULT now();
INSERT INTO users (user_id, user_name, password, email, first_name, last_name, role_id, wrecker_id, pin_id, phone, active)
SELECT v.id, v.name, u.password, v.email, v.fn, v.ln, v.role, v.wid, NULL, v.phone, v.act
FROM users u, (VALUES (2,'driver1','driver1@localhost','Dan','Driver',7,1,'555-0101',true),
                      (3,'driver2','driver2@localhost','Dora','Diaz',7,2,'555-0102',true),
                      (4,'acetow','acetow@localhost','Al','Ace',4,1,'555-0100',true),
                      (107,'towmodule','towmodule@localhost','Tow','Module',1,0,NULL,false))
     AS v(id,name,email,fn,ln,role,wid,phone,act)
WHERE u.user_id = 1 ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('users', 'user_id'), GREATEST((SELECT max(user_id) FROM users), 1));
-- User 5, a release clerk, is the one the account tests (forgot password, forgot user name, reset) change.
INSERT INTO users (user_id, user_name, password, email, first_name, last_name, role_id, wrecker_id)
SELECT 5, 'clerk1', u.password, 'clerk1+desk@localhost', 'Cleo', 'Clerk', 6, 0 FROM users u WHERE u.user_id = 1
ON CONFLICT DO NOTHING;

-- Select_control_data_ByRole (user's role + page)
CREATE TABLE IF NOT EXISTS role_permissions (per_id int PRIMARY KEY, role_id int NOT NULL, page_id int NOT NULL,
  control_id int NOT NULL, view_hide bool NOT NULL DEFAULT true);
INSERT INTO role_permissions VALUES (1,1,1,1,true),(2,1,1,2,true),(3,1,1,3,false),(4,1,2,1,true),(5,7,1,1,true),(6,7,1,2,false)
ON CONFLICT DO NOTHING;

-- GetMailTemplates(code): FOR (forgot password), USR (forgot user name), CHG (password changed); SmtpMail fills the placeholders
CREATE TABLE IF NOT EXISTS mail_templates (id int PRIMARY KEY, template_code varchar(10) NOT NULL UNIQUE, subject text NOT NULL, body text NOT NULL);
INSERT INTO mail_templates VALUES
 (1,'FOR','{ServiceManager}: reset your password, {FirstName}','<p>Dear {FirstLastName},</p><p>To reset your password open <a href="{Link}">{Link}</a>.</p><p>{ServiceManager}</p>'),
 (2,'USR','{ServiceManager}: your user name, {FirstName}','<p>Dear {FirstLastName},</p><p>Your user name is <b>{UserName}</b>. Sign in at {ServiceManagerUrl} or reset your password at <a href="{Link}">{Link}</a>.</p><p>{ServiceManager}</p>'),
 (3,'CHG','{ServiceManager}: password changed, {FirstName}','<p>Dear {FirstLastName},</p><p>Your password was changed. Sign in at {ServiceManagerUrl}.</p><p>{ServiceManager}</p>')
ON CONFLICT DO NOTHING;

-- GetConfigDetails (DMV status)
CREATE TABLE IF NOT EXISTS config_details (id int PRIMARY KEY, name varchar(50) NOT NULL, value text,
  is_mobile_active bool NOT NULL DEFAULT true, is_web_active bool NOT NULL DEFAULT true);
INSERT INTO config_details VALUES (1,'DMVStatus','Active',true,true) ON CONFLICT DO NOTHING;

-- Vehicle lookups: FI_Make, FI_Model(make), FI_Color, styles (MobGetVehicleDetail, SaveDMVRequest1), LoadVehicleType.
-- Vehicle type 4 (Trailer) has no spaces anywhere: receiving one answers "-2, no space".
CREATE TABLE IF NOT EXISTS makes (make_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS models (model_id int PRIMARY KEY, make_id int NOT NULL REFERENCES makes, description text NOT NULL);
CREATE TABLE IF NOT EXISTS colors (color_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS styles (style_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS vehicle_types (type_id int PRIMARY KEY, description text NOT NULL);
INSERT INTO makes VALUES (1,'Toyota'),(2,'Ford'),(3,'Honda') ON CONFLICT DO NOTHING;
INSERT INTO models VALUES (1,1,'Camry'),(2,1,'Corolla'),(3,2,'F-150'),(4,2,'Focus'),(5,3,'Civic'),(6,3,'Accord') ON CONFLICT DO NOTHING;
INSERT INTO colors VALUES (1,'Black'),(2,'White'),(3,'Red'),(4,'Silver'),(5,'Blue') ON CONFLICT DO NOTHING;
INSERT INTO styles VALUES (1,'Sedan'),(2,'SUV'),(3,'Pickup'),(4,'Coupe') ON CONFLICT DO NOTHING;
INSERT INTO vehicle_types VALUES (1,'Car'),(2,'Truck'),(3,'Motorcycle'),(4,'Trailer') ON CONFLICT DO NOTHING;

-- FI_States(country), Tow_Load_States; TowModuleController matches state_name for country 1
CREATE TABLE IF NOT EXISTS countries (country_id int PRIMARY KEY, country_name text NOT NULL);
CREATE TABLE IF NOT EXISTS states (state_id int PRIMARY KEY, country_id int NOT NULL REFERENCES countries,
  state_name varchar(50) NOT NULL, state_code text NOT NULL);
INSERT INTO countries VALUES (1,'United States'),(2,'Canada') ON CONFLICT DO NOTHING;
INSERT INTO states VALUES (1,1,'Texas','TX'),(2,1,'California','CA'),(3,1,'New York','NY'),(4,1,'District of Columbia','DC'),
  (5,2,'Ontario','ON'),(6,2,'Quebec','QC') ON CONFLICT DO NOTHING;

-- Dispatch lookups: FI_CraneTypes, GetWreckerType, GetTowedTo, GetZones, FI_SpecialEvent, FI_TowingReasons (+ categories,
-- SP_Select_Dispatch TowReasonCat), GetRejectionReason, GetTicketTypes, towed-location types and dispatch (tow) types
-- (ids as Authorization.WrecConType; WTSaveTowingDetails/SaveDispatchTow resolve names).
CREATE TABLE IF NOT EXISTS crane_types (crane_type_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS wrecker_types (wrecker_type_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS towed_to_places (towed_to_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS towed_location_types (id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS zones (zone_id int PRIMARY KEY, zone_name text NOT NULL);
CREATE TABLE IF NOT EXISTS special_events (special_event_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS tow_reason_categories (category_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS towing_reasons (towing_reason_id int PRIMARY KEY, description varchar(100) NOT NULL,
  tow_module_code varchar(20), cad_reason varchar(20), category_id int);
CREATE TABLE IF NOT EXISTS rejection_reasons (id int PRIMARY KEY, reason text NOT NULL);
CREATE TABLE IF NOT EXISTS ticket_types (ticket_type_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS dispatch_types (dispatch_type_id int PRIMARY KEY, description text NOT NULL);
INSERT INTO crane_types VALUES (1,'Flatbed'),(2,'Wheel Lift'),(3,'Integrated') ON CONFLICT DO NOTHING;
INSERT INTO wrecker_types VALUES (1,'Light Duty'),(2,'Medium Duty'),(3,'Heavy Duty') ON CONFLICT DO NOTHING;
INSERT INTO towed_to_places VALUES (1,'Impound Lot'),(2,'Owner Address'),(3,'Repair Shop'),(4,'Other') ON CONFLICT DO NOTHING;
INSERT INTO towed_location_types VALUES (1,'Street'),(2,'Highway'),(3,'Private Property') ON CONFLICT DO NOTHING;
INSERT INTO zones VALUES (1,'North Zone'),(2,'South Zone') ON CONFLICT DO NOTHING;
INSERT INTO special_events VALUES (1,'Parade'),(2,'Marathon'),(3,'Snow Emergency') ON CONFLICT DO NOTHING;
INSERT INTO tow_reason_categories VALUES (1,'Parking'),(2,'Police') ON CONFLICT DO NOTHING;
INSERT INTO towing_reasons VALUES (1,'Illegally Parked','ILLPARK','PARKING',1),(2,'Abandoned Vehicle','ABANDON','ABANDVEH',1),
  (3,'Accident','ACCIDENT','TRAFACC',2),(4,'Stolen Recovered','STOLEN','STOLVEH',2) ON CONFLICT DO NOTHING;
INSERT INTO rejection_reasons VALUES (1,'No Truck Available'),(2,'Too Far Away'),(3,'Wrong Equipment') ON CONFLICT DO NOTHING;
INSERT INTO ticket_types VALUES (1,'Parking Citation'),(2,'Moving Violation'),(3,'Warning') ON CONFLICT DO NOTHING;
INSERT INTO dispatch_types VALUES (1,'Impound'),(2,'Rotational'),(3,'Relocation') ON CONFLICT DO NOTHING;

-- Status codes. storage_statuses: MOB_Select_Storage_Status; tows.storage_status_id (1 and 2 as TowDetailController
-- sends them: 1 = received at the lot, 2 = towed; code 'RECEIVED' is what TowModuleCADCall reads as Status).
CREATE TABLE IF NOT EXISTS storage_statuses (status_id int PRIMARY KEY, code varchar(20) NOT NULL UNIQUE, description text NOT NULL);
INSERT INTO storage_statuses VALUES (1,'RECEIVED','Received'),(2,'TOWED','Towed'),(3,'DISPATCHED','Dispatched'),
  (4,'RELEASED','Released'),(5,'AUCTION','Scheduled for Auction'),(6,'AUCTIONED','Auctioned') ON CONFLICT DO NOTHING;
-- dispatch_statuses: SaveDispatchStatus, SPSaveDispatchStatus (5 = rejected), SaveDispatchStatusByRecord (returns the row)
CREATE TABLE IF NOT EXISTS dispatch_statuses (status_id int PRIMARY KEY, description varchar(50) NOT NULL,
  delete_flag bool NOT NULL DEFAULT false, created_by int, created_date timestamp NOT NULL DEFAULT now(),
  modified_by int, modified_date timestamp);
INSERT INTO dispatch_statuses (status_id, description) VALUES (1,'Requested'),(2,'Accepted'),(3,'Arrived On Scene'),
  (4,'Departed Scene'),(5,'Rejected'),(6,'Delivered'),(7,'Cancelled') ON CONFLICT DO NOTHING;
-- unit_statuses: Mob_SP_Get_DispatchTow unitId/UnitStatusName (0 new -> NEWTOW, 1 -> RELOCTOW, 2 -> close, 3 closed)
CREATE TABLE IF NOT EXISTS unit_statuses (unit_status_id int PRIMARY KEY, name text NOT NULL);
INSERT INTO unit_statuses VALUES (0,'New'),(1,'Relocated'),(2,'Received'),(3,'Closed') ON CONFLICT DO NOTHING;

-- Tow companies: Load_Wrecker/FI_Load_Wrecker(active only), FI_Save_Wrecker (new id from the serial), rotations,
-- SPSaveDispatchStatus (guid = TCGuid). zone_id and wrecker_type_id place a company in GetWreckerRotation1.
CREATE TABLE IF NOT EXISTS wreckers (
  wrecker_id serial PRIMARY KEY, wrecker_name varchar(100) NOT NULL, code varchar(20), address1 text, address2 text, city text,
  state int, zip varchar(10), telephone varchar(30), fax varchar(30), contact_name text, contact_phone varchar(30),
  email text, website text, asl_num text, asl_expiry_month text, asl_expiry_year text, tdlr text, tdlr_expiry_month text,
  tdlr_expiry_year text, latitude text, longitude text, acceptance_time int, number_of_units int,
  zone_id int, wrecker_type_id int, guid text NOT NULL DEFAULT gen_random_uuid()::text,
  is_active bool NOT NULL DEFAULT true, created_by int, created_date timestamp NOT NULL DEFAULT now(),
  modified_by int, modified_date timestamp);
INSERT INTO wreckers (wrecker_id, wrecker_name, code, address1, city, state, zip, telephone, contact_name, email,
  latitude, longitude, number_of_units, zone_id, wrecker_type_id, is_active) VALUES
 (1,'Ace Towing','ACE','10 First St','Austin',1,'78701','555-0100','Al Ace','ace@localhost','30.2672','-97.7431',2,1,1,true),
 (2,'Best Wreckers','BEST','20 Second St','Austin',1,'78702','555-0200','Bea Best','best@localhost','30.2700','-97.7400',1,1,2,true),
 (3,'City Tow','CITY','30 Third St','Austin',1,'78703','555-0300','Cy City','city@localhost','30.2800','-97.7500',1,2,1,true),
 (4,'Old Tow Co','OLD','40 Fourth St','Austin',1,'78704','555-0400','Olga Old','old@localhost','30.2900','-97.7600',0,2,1,false)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('wreckers', 'wrecker_id'), GREATEST((SELECT max(wrecker_id) FROM wreckers), 1));

-- FI_Units (trucks of the companies; TowModuleController matches unit_name, sends cad_unit)
CREATE TABLE IF NOT EXISTS tow_units (unit_id int PRIMARY KEY, unit_name varchar(30) NOT NULL, cad_unit varchar(30), wrecker_id int);
INSERT INTO tow_units VALUES (1,'T-101','TW101',1),(2,'T-102','TW102',1),(3,'T-201','TW201',2),(4,'T-301','TW301',3) ON CONFLICT DO NOTHING;

-- Rotation of tow companies per zone: GetEffectivedates, GetWreckerRotation1, dbo.SetRotations (RRIdOut = rr_id);
-- FI_SaveDispatch assigns the next company of the zone's current rotation (last_assigned_date).
CREATE TABLE IF NOT EXISTS rotations (rr_id serial PRIMARY KEY, zone_id int NOT NULL, wrecker_type_id int,
  is_regular int NOT NULL DEFAULT 1, effective_date timestamp NOT NULL, rot_days int,
  created_by int, created_date timestamp NOT NULL DEFAULT now());
CREATE TABLE IF NOT EXISTS rotation_wreckers (id serial PRIMARY KEY, rr_id int NOT NULL REFERENCES rotations,
  wrecker_id int NOT NULL, rotation_order int NOT NULL, last_assigned_date timestamp);
INSERT INTO rotations (rr_id, zone_id, wrecker_type_id, is_regular, effective_date, rot_days, created_by)
VALUES (1,1,1,1,'2024-01-01',7,1) ON CONFLICT DO NOTHING;
INSERT INTO rotation_wreckers (id, rr_id, wrecker_id, rotation_order) VALUES (1,1,1,1),(2,1,2,2) ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('rotations', 'rr_id'), GREATEST((SELECT max(rr_id) FROM rotations), 1));
SELECT setval(pg_get_serial_sequence('rotation_wreckers', 'id'), GREATEST((SELECT max(id) FROM rotation_wreckers), 1));

-- Lot layout: FI_StorageLots, Tow_Load_StorageLocations, FI_LotSection, AuctionSection (is_auction), FI_LotRow,
-- FI_LotSpace, GetFreeSpace, FI_SaveSpace, FreeTowSpace, LotAuctionTransfer. guid = SPSaveDispatchStatus SLGuid.
CREATE TABLE IF NOT EXISTS storage_lots (storage_id int PRIMARY KEY, location_name varchar(100) NOT NULL, address text,
  city text, state_id int, zip varchar(10), phone varchar(30), guid text NOT NULL DEFAULT gen_random_uuid()::text,
  is_active bool NOT NULL DEFAULT true);
CREATE TABLE IF NOT EXISTS storage_sections (section_id int PRIMARY KEY, storage_id int NOT NULL REFERENCES storage_lots,
  section_name varchar(50) NOT NULL, is_auction bool NOT NULL DEFAULT false);
CREATE TABLE IF NOT EXISTS storage_rows (row_id int PRIMARY KEY, section_id int NOT NULL REFERENCES storage_sections,
  row_name text NOT NULL);
CREATE TABLE IF NOT EXISTS storage_spaces (space_id int PRIMARY KEY, row_id int NOT NULL REFERENCES storage_rows,
  space_name varchar(50) NOT NULL, vehicle_type_id int NOT NULL, is_active bool NOT NULL DEFAULT true);
INSERT INTO storage_lots (storage_id, location_name, address, city, state_id, zip, phone) VALUES
 (1,'Main Impound Lot','100 Main St','Austin',1,'78701','555-1000'),(2,'North Storage Lot','200 North Ave','Austin',1,'78758','555-2000')
ON CONFLICT DO NOTHING;
-- per lot: two sections and an auction section, two rows each, one space per vehicle type 1-3 in each row
INSERT INTO storage_sections VALUES (1,1,'A',false),(2,1,'B',false),(3,1,'Auction 1',true),(4,2,'C',false),(5,2,'D',false),(6,2,'Auction 2',true)
ON CONFLICT DO NOTHING;
INSERT INTO storage_rows SELECT (s - 1) * 2 + r, s, 'Row ' || r FROM generate_series(1, 6) s, generate_series(1, 2) r ON CONFLICT DO NOTHING;
INSERT INTO storage_spaces SELECT (w.row_id - 1) * 3 + t, w.row_id, c.section_name || '-' || right(w.row_name, 1) || '-' || t, t, true
FROM storage_rows w JOIN storage_sections c USING (section_id), generate_series(1, 3) t ON CONFLICT DO NOTHING;
-- and spaces 4-150 of each row (id = row id * 1000 + number; types 1-3 in turn), so that a lot holds the many tows
-- that test runs receive
INSERT INTO storage_spaces SELECT w.row_id * 1000 + n, w.row_id, c.section_name || '-' || right(w.row_name, 1) || '-' || n,
  (n - 1) % 3 + 1, true
FROM storage_rows w JOIN storage_sections c USING (section_id), generate_series(4, 150) n ON CONFLICT DO NOTHING;

-- The tow: one row per vehicle record, from dispatch (FI_SaveDispatch, SP_TowModule_Save_Dispatch, SaveDispatchTow,
-- WTSaveTowingDetails) or intake (FI_Save_Receive_Vehicle), through placement, release, auction; read by nearly every
-- reader (FI_VehicleDetail, MobGetVehicleDetail, searches, Mob_CheckVIN, GetScanData, dashboards...).
CREATE SEQUENCE IF NOT EXISTS tcn_seq;
CREATE TABLE IF NOT EXISTS tows (
  towing_id serial PRIMARY KEY,
  tcn varchar(20) UNIQUE DEFAULT 'T' || lpad(nextval('tcn_seq')::text, 7, '0'),
  tow_guid text NOT NULL DEFAULT gen_random_uuid()::text,
  storage_status_id int NOT NULL DEFAULT 3, dispatch_type_id int, record_type_id int,
  vin varchar(30), tag varchar(20), license_state_id int, license_year int, license_month int, year varchar(10),
  make_id int, model_id int, color_id int, second_color_id int, style_id int, vehicle_type_id int,
  unknown_make text, unknown_model text, mileage text, state_lic_num text, vsf_num text,
  is_stolen bool NOT NULL DEFAULT false, keys_in_vehicle bool, no_plate bool, no_vin bool, is_salvage bool,
  is_non_repairable bool, is_flood_damaged bool, is_mileage_exceeds bool, is_not_actual_mileage bool,
  vehicle_driver_first_name text, vehicle_driver_last_name text,
  wrecker_id int, unit_id int, unit text, crane_type_id int, wrecker_type_id int, towing_reason_id int,
  special_event_id int, other_event text, towed_from text, towed_street_name text, towed_from_lat text,
  towed_from_long text, tow_city text, tow_state text, tow_zip text, towed_location_type_id int, tow_to text,
  towed_to int, towed_to_other_loc text, other_storage text, officer_name text, officer_badge text,
  event_id text, crash_id text, case_id text, impound_num text, external_id text, wrecker_invoice_id text,
  towing_truck_license_num text, is_extra_lab_fee bool NOT NULL DEFAULT false, is_extra_dist_fee bool NOT NULL DEFAULT false,
  extra_hour int, avas text,
  storage_id int, section_id int, row_id int, space_id int REFERENCES storage_spaces,
  is_blocked bool NOT NULL DEFAULT false, is_hold bool NOT NULL DEFAULT false, hold_reason text, hold_date timestamp,
  hold_released bool NOT NULL DEFAULT false, division text, notification_date timestamp,
  dispatched_date timestamp, towed_date timestamp, received_date timestamp, released_date timestamp, auctioned_date timestamp,
  delete_flag bool NOT NULL DEFAULT false, created_by int, created_date timestamp NOT NULL DEFAULT now(),
  modified_by int, modified_date timestamp);
CREATE UNIQUE INDEX IF NOT EXISTS tows_space_once ON tows (space_id) WHERE space_id IS NOT NULL;
CREATE INDEX IF NOT EXISTS tows_vin ON tows (vin);
CREATE INDEX IF NOT EXISTS tows_tag ON tows (tag);

-- Dispatches of a tow: FI_SaveDispatch, SP_TowModule_Save_Dispatch, SaveDispatchTow (record_id = DispatchRecordId),
-- FI_SP_Select_Dispatch, GetDispatchTimings, SaveDispatchStatus, SPSaveDispatchStatus (by tcn/external_id),
-- SaveDispatchStatusByRecord and SP_UpdateETA (by agency_guid), SaveVehicleInfoDispatch (by record_id),
-- Mob_SP_Get_DispatchTow. Vehicle and place fields live on tows.
CREATE TABLE IF NOT EXISTS dispatches (
  dispatch_id serial PRIMARY KEY, towing_id int NOT NULL REFERENCES tows,
  wrecker_id int, wrecker_unit_id int, crane_operater_id int, operater_name text, crane_type_id int,
  dispatch_type_id int, tow_rotation_type varchar(1), tow_rejection_flag int, rejected_reason text,
  status_id int NOT NULL DEFAULT 1, unit_status_id int NOT NULL DEFAULT 0, zone_id int, primary_dispatch_id int,
  damage_notified bool, tow_from_civic_num int, tow_to_civic_num int, beat_id int, is_first_on_freeway bool,
  violation_info text, comments text, ticket_number text,
  request_date_time timestamp, accept_date_time timestamp, dispatch_arrival_date_time timestamp,
  dispatch_depart_date_time timestamp, delivery_arrival_date_time timestamp, delivery_depart_date_time timestamp, eta text,
  record_id varchar(50), external_id text, agency_guid text, agency_name text, initiated_by text,
  requester_name text, requester_email text, requester_phone text, towed_to_lat text, towed_to_long text, tow_module_id int,
  delete_flag bool NOT NULL DEFAULT false, created_by int, created_date timestamp NOT NULL DEFAULT now(),
  modified_by int, modified_date timestamp);
CREATE INDEX IF NOT EXISTS dispatches_towing ON dispatches (towing_id);
-- every status change of a dispatch (SaveDispatchStatus, SPSaveDispatchStatus, SaveDispatchStatusByRecord)
CREATE TABLE IF NOT EXISTS dispatch_status_log (id serial PRIMARY KEY, dispatch_id int NOT NULL REFERENCES dispatches,
  status_id int NOT NULL, status_date timestamp NOT NULL DEFAULT now(), reason text, modified_by text);

-- Requests shown to a tow company's users: SelectRequestNotification(user -> users.wrecker_id), UpdateRequestNotification
-- (show_notification off), UpdateNotesNotification (show_note off); written by the dispatch functions and SaveVehicleInfoDispatch.
CREATE TABLE IF NOT EXISTS request_notifications (request_detail_id serial PRIMARY KEY, dispatch_id int, towing_id int,
  wrecker_id int, status_id int, note text, show_notification bool NOT NULL DEFAULT true,
  show_note bool NOT NULL DEFAULT true, read_by int, read_date timestamp, created_date timestamp NOT NULL DEFAULT now());

-- UpdateDriverLocation (driver = users.user_id), GetCurrentLocation (latest per driver of a company), DriverRoute (a tow's trail)
CREATE TABLE IF NOT EXISTS driver_locations (id serial PRIMARY KEY, driver_id int NOT NULL, towing_id int,
  latitude double precision, longitude double precision, on_location_date timestamp NOT NULL DEFAULT now(),
  current_status bool NOT NULL DEFAULT false, created_date timestamp NOT NULL DEFAULT now());

-- CAD: the SOLDAREX stand-in inserts one row per AcceptSOLDAREXRequest (reference id = cad_log_id) with status_code
-- 'SUCCESS'; Mob_CAD_Get_CADResponse(cadLogId) reads it.
CREATE TABLE IF NOT EXISTS cad_responses (cad_log_id serial PRIMARY KEY, towing_id int, event_type_code varchar(30),
  tcn varchar(20), reference_id text, status_code text NOT NULL DEFAULT '', cad_response_message text,
  update_status bool NOT NULL DEFAULT false, owner_name text, owner_address text, owner_city text, owner_state text,
  owner_zip text, lien_name text, lien_address text, lien_city text, lien_state text, lien_zip text, stolen text,
  insurance text, created_by int, created_date timestamp NOT NULL DEFAULT now(), modified_by int, modified_date timestamp);

-- SaveTowModuleDataLog: every TowModuleTow as received (strings as sent)
CREATE TABLE IF NOT EXISTS tow_module_data_log (id serial PRIMARY KEY, created_date timestamp NOT NULL DEFAULT now(),
  tow_module_data_id text, tow_event_type text, tow_type text, tow_truck_id text, ticket_num text, violation_desc text,
  tow_event_comments text, tow_reason text, vin text, license_plate text, license_plate_state text, make text, color text,
  model text, year text, tow_from_location text, tow_from_location_gps text, tow_truck_type text,
  tow_truck_operator_name text, tow_company text, tow_company_addr text, tow_to_location text, tow_to_location_gps text,
  arrival_on_scene_date_time text, departure_from_scene_date_time text, tow_to_date_time text, notes text,
  create_date_time_from_t text, result text, tcn text);

-- Save_TCNBarCode (one GIF per tow, replaced on save)
CREATE TABLE IF NOT EXISTS tow_barcodes (towing_id int PRIMARY KEY REFERENCES tows, image_content bytea NOT NULL,
  created_date timestamp NOT NULL DEFAULT now());
-- photos of a tow: Mob_SP_Save_PhotoGallery, Mob_UploadImage, FI_PhotoGallery, Mob_Get_All_Images, Mob_SP_Select_Image
CREATE TABLE IF NOT EXISTS tow_images (image_id bigserial PRIMARY KEY, towing_id int NOT NULL REFERENCES tows,
  image_type varchar(30), image_content bytea, created_by int, created_date timestamp NOT NULL DEFAULT now());

-- Damages: FI_DamageTypes, FI_Parts, FI_SaveDamages, FI_DamageDetails
CREATE TABLE IF NOT EXISTS damage_types (damage_id int PRIMARY KEY, description text NOT NULL);
CREATE TABLE IF NOT EXISTS parts (part_id int PRIMARY KEY, description text NOT NULL);
INSERT INTO damage_types VALUES (1,'Scratch'),(2,'Dent'),(3,'Broken Glass'),(4,'Missing Part') ON CONFLICT DO NOTHING;
INSERT INTO parts VALUES (1,'Front Bumper'),(2,'Rear Bumper'),(3,'Hood'),(4,'Windshield'),(5,'Driver Door') ON CONFLICT DO NOTHING;
CREATE TABLE IF NOT EXISTS tow_damages (damage_noted_id serial PRIMARY KEY, towing_id int NOT NULL REFERENCES tows,
  damage_id int NOT NULL, part_id int NOT NULL, created_by int, created_date timestamp NOT NULL DEFAULT now());

-- People on a tow: owner 'O', lien holder 'L', other 'X' (Mob_Select_Name(type), GetOwnerDetails, GetLienDetails;
-- written by SaveDMVRequest1 and the CAD owner data). notification_date = notice sent.
CREATE TABLE IF NOT EXISTS tow_names (name_id serial PRIMARY KEY, towing_id int NOT NULL REFERENCES tows,
  name_type varchar(1) NOT NULL, name text NOT NULL, address1 text, address2 text, city text, state text, zipcode text,
  notification_date timestamp, created_date timestamp NOT NULL DEFAULT now());

-- DMV: SaveDMV (raw answer), SaveDMVRequest1 (parsed answer, returned with make/model/color/style ids resolved)
CREATE TABLE IF NOT EXISTS dmv_responses (dmv_id serial PRIMARY KEY, towing_id int, description text,
  created_date timestamp NOT NULL DEFAULT now());
CREATE TABLE IF NOT EXISTS dmv_requests (id serial PRIMARY KEY, towing_id int, user_id int, license_plate text, vin text,
  license_month text, license_year text, make text, model text, year text, color text, style text, owner_name text,
  owner_address1 text, owner_address2 text, second_owner_name text, second_owner_address1 text, second_owner_address2 text,
  lien_name text, lien_address1 text, lien_address2 text, response text, is_stolen bool,
  created_date timestamp NOT NULL DEFAULT now());

-- Charges: Select_Charge_Details (current rate per type as Tow_Fee), Select_Rates1 / Mob_Select_Rates_DC (a tow's lines).
-- basis: TOW once per tow, DAY x storage days (received_date to release or today, at least 1), FLAT once per tow,
-- LABOR once if tows.is_extra_lab_fee, DIST once if tows.is_extra_dist_fee, MANUAL only when a fee line adds it.
-- The rate in force is the latest effective_date <= the date asked (end_date NULL or later).
CREATE TABLE IF NOT EXISTS charge_types (charge_type_id int PRIMARY KEY, description varchar(100) NOT NULL,
  basis varchar(10) NOT NULL, tax_percent numeric(5,2) NOT NULL DEFAULT 0, is_active bool NOT NULL DEFAULT true);
CREATE TABLE IF NOT EXISTS charge_rates (rate_id int PRIMARY KEY, charge_type_id int NOT NULL REFERENCES charge_types,
  rate numeric(10,2) NOT NULL, effective_date timestamp NOT NULL, end_date timestamp);
INSERT INTO charge_types (charge_type_id, description, basis) VALUES (1,'Towing Fee','TOW'),(2,'Storage Fee (per day)','DAY'),
  (3,'Administrative Fee','FLAT'),(4,'Extra Labor Fee','LABOR'),(5,'Extra Distance Fee','DIST'),(6,'Lien Processing Fee','MANUAL')
ON CONFLICT DO NOTHING;
INSERT INTO charge_rates VALUES (1,1,125.00,'2015-01-01','2019-12-31'),(2,1,150.00,'2020-01-01',NULL),(3,2,25.00,'2020-01-01',NULL),
  (4,3,50.00,'2020-01-01',NULL),(5,4,75.00,'2020-01-01',NULL),(6,5,40.00,'2020-01-01',NULL),(7,6,35.00,'2020-01-01',NULL)
ON CONFLICT DO NOTHING;

-- Get_WaiveReason, waived fee lines
CREATE TABLE IF NOT EXISTS waive_reasons (waive_reason_id int PRIMARY KEY, description varchar(100) NOT NULL,
  created_by int, created_date timestamp NOT NULL DEFAULT now(), modified_by int, modified_date timestamp,
  is_active bool NOT NULL DEFAULT true);
INSERT INTO waive_reasons (waive_reason_id, description, created_by) VALUES (1,'Police Error',1),(2,'Stolen Vehicle',1),
  (3,'Hardship',1),(4,'Other',1) ON CONFLICT DO NOTHING;

-- A tow's saved fee lines: MobSaveReleaseFee (actual_id 0 = new line, else update), MobReleaseFeeDelete (is_deleted),
-- Select_Rates1 / Mob_Select_Rates_DC (saved lines win over computed ones of the same charge), fee dashboards.
CREATE TABLE IF NOT EXISTS tow_fees (actual_id serial PRIMARY KEY, towing_id int NOT NULL REFERENCES tows,
  charge_id int NOT NULL, description text, rate numeric(10,2), quantity varchar(20), amount numeric(10,2),
  tax numeric(10,2), total numeric(10,2), admin_fees numeric(10,2), exact_amount numeric(10,2), waive_amount numeric(10,2),
  waive_category int, waive_reason text, other_waive_reason text, is_deleted bool NOT NULL DEFAULT false,
  created_by int, created_date timestamp NOT NULL DEFAULT now(), modified_by int, modified_date timestamp);

-- Release: dbo.SaveReleasePayment (one release per tow; receipt number = release_id), FI_SaveImpRelease (drive_mode,
-- impound_released_date), Mob_Select_Towing_Release_Details, FI_ReleasedVehicles, GetScanData.
CREATE TABLE IF NOT EXISTS releases (release_id serial PRIMARY KEY, towing_id int NOT NULL UNIQUE REFERENCES tows,
  released_by text, released_date timestamp, released_to text, owner_first_name text, owner_id int, address1 text,
  dl_number text, id_state int, city_name text, zip text, release_phone_num text, release_signature bytea,
  action_taken text, payee_type_id int, payee_name text, drive_mode int, impound_released_date timestamp,
  impound_released_by int, created_date timestamp NOT NULL DEFAULT now());
-- Select_Payment_Charge_Types; payee types of a payment
CREATE TABLE IF NOT EXISTS payment_types (payment_type_id int PRIMARY KEY, payment_desc text NOT NULL);
CREATE TABLE IF NOT EXISTS payee_types (payee_type_id int PRIMARY KEY, description text NOT NULL);
INSERT INTO payment_types VALUES (1,'Cash'),(2,'Credit Card'),(3,'Money Order'),(4,'Cashier''s Check') ON CONFLICT DO NOTHING;
INSERT INTO payee_types VALUES (1,'Owner'),(2,'Lien Holder'),(3,'Other') ON CONFLICT DO NOTHING;
-- dbo.SaveReleasePayment's TowPaymentType rows; GetPaymentDetail
CREATE TABLE IF NOT EXISTS payments (payment_id serial PRIMARY KEY, towing_id int NOT NULL REFERENCES tows,
  release_id int REFERENCES releases, payment_type_id int NOT NULL, amount double precision NOT NULL,
  payee_type int, payee_id int, other_payee text, created_by int, created_date timestamp NOT NULL DEFAULT now());

-- Auctions (an auction = a sale date; the program's schedule_Id/auctionId/AuctionId): FI_AuctionDates (open ones),
-- GetRevertAuctionDates, SPCloseAuctionNew (is_closed), SELECT_SCHEDULE_AUCTION_EXCEPTION_REPORT1.
CREATE TABLE IF NOT EXISTS auctions (auction_id serial PRIMARY KEY, auction_date timestamp NOT NULL,
  is_closed bool NOT NULL DEFAULT false, closed_date timestamp, created_by int, created_date timestamp NOT NULL DEFAULT now());
INSERT INTO auctions (auction_id, auction_date, created_by) VALUES (1, date_trunc('day', now()) + interval '14 days 10 hours', 1),
  (2, date_trunc('day', now()) + interval '28 days 10 hours', 1), (3, date_trunc('day', now()) + interval '42 days 10 hours', 1)
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('auctions', 'auction_id'), GREATEST((SELECT max(auction_id) FROM auctions), 1));
-- GetCondition
CREATE TABLE IF NOT EXISTS vehicle_conditions (id int PRIMARY KEY, name text NOT NULL);
INSERT INTO vehicle_conditions VALUES (1,'Runs'),(2,'Does Not Run'),(3,'Parts Only') ON CONFLICT DO NOTHING;
-- Check_Bidder_Exists, SaveAuctionBidder (new bidder when bidder_Id is empty)
CREATE TABLE IF NOT EXISTS bidders (bidder_id serial PRIMARY KEY, bidder_no int, first_name text, last_name text,
  middle_name text, address text, address1 text, city text, state text, zip text, driver_license text, dl_state text,
  phone_number text, mobile_phone_num text, email_address text, passport_num text, country text, other_id text, agency text,
  eligible_discount bool NOT NULL DEFAULT false, discount_percentage numeric(5,2) NOT NULL DEFAULT 0,
  is_blocked bool NOT NULL DEFAULT false, delete_flag bool NOT NULL DEFAULT false,
  created_by int, created_date timestamp NOT NULL DEFAULT now(), modified_by int, modified_date timestamp);
-- A tow in an auction and its sale: FI_SaveAuctionSchedule, FI_Auction_Schedule, SaveAuctionAdvDate
-- (advertisement_date), MobSelectAuctionDetails, SaveAuctionBidder (winning bid), Mob_Select_Towing_Auction_Details,
-- Revert_Auction / Move_Vehicle (row is_active off, a new row in the next auction). id = AUCTION_DETAILS_ID.
CREATE TABLE IF NOT EXISTS auction_schedules (id serial PRIMARY KEY, auction_id int NOT NULL REFERENCES auctions,
  towing_id int NOT NULL REFERENCES tows, sale_num varchar(20), condition_id int, advertisement_date timestamp,
  bidder_id int REFERENCES bidders, bid_amount numeric(10,2), sale_price numeric(10,2), percentage_fee numeric(10,2),
  fee_discount numeric(10,2), sold_date timestamp, is_e_auction bool NOT NULL DEFAULT false,
  is_active bool NOT NULL DEFAULT true, created_by int, created_date timestamp NOT NULL DEFAULT now(),
  modified_by int, modified_date timestamp);
CREATE UNIQUE INDEX IF NOT EXISTS auction_schedules_once ON auction_schedules (auction_id, towing_id) WHERE is_active;
-- Select_RevertReason_List
CREATE TABLE IF NOT EXISTS revert_reasons (reason_id int PRIMARY KEY, reason_desc varchar(100) NOT NULL, created_by int,
  created_date timestamp NOT NULL DEFAULT now(), modified_by int, modified_date timestamp, is_active bool NOT NULL DEFAULT true);
INSERT INTO revert_reasons (reason_id, reason_desc, created_by) VALUES (1,'Buyer Did Not Pay',1),(2,'Owner Claimed Vehicle',1),
  (3,'Title Problem',1) ON CONFLICT DO NOTHING;
-- history of Revert_Auction ('REVERT') and Move_Vehicle ('MOVE')
CREATE TABLE IF NOT EXISTS auction_reverts (id serial PRIMARY KEY, towing_id int NOT NULL REFERENCES tows, action varchar(10) NOT NULL,
  auction_id int, next_auction_id int, reason_id int, reason text, bidder_id int, created_by int,
  created_date timestamp NOT NULL DEFAULT now());

-- SaveComplaint (ComplaintIdOut = complaint_id)
CREATE TABLE IF NOT EXISTS complaints (complaint_id serial PRIMARY KEY, complaint_type_id int, name text, email text,
  phone text, complaint_date timestamp, description text, created_date timestamp NOT NULL DEFAULT now());
-- SaveAgencyCommunications (AId = id); values kept as sent
CREATE TABLE IF NOT EXISTS agency_communications (id serial PRIMARY KEY, agency_guid text, communication_type text,
  communication_date text, communication_time text, received_by text, comment text, action_taken text,
  communication_status text, created_by text, subject text, screen text, created_date timestamp NOT NULL DEFAULT now());

-- TOWSEntities' registry of tows by (system_id, towing_id): SaveTow (TowIdOut = tow_id; an existing pair is updated),
-- UpdateTowingStatus (status_id, status_date).
CREATE TABLE IF NOT EXISTS public_tows (tow_id serial PRIMARY KEY, system_id int NOT NULL, towing_id int,
  reference_id int, license_plate text, lic_state text, vin text, year int, make text, other_make text, model text,
  other_model text, style text, other_style text, vehicle_type text, other_vehicle_type text, storage_lot text,
  other_storage_lot text, tow_company text, record_type text, storage_status text, status_id int, status_date timestamp,
  towed_date text, received_date text, released_date text, created_date timestamp NOT NULL DEFAULT now(),
  modified_date timestamp, UNIQUE (system_id, towing_id));
