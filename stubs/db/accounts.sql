-- Stand-ins for the SQL Server procedures of the account and message jobs (DC_AIMSEntities): forgot password
-- (RegisterController, which finds the user with Mob_ValidateUser of auth.sql), forgot user name
-- (ForgotUsernameController), reset password (ResetPasswordController), the mail templates SmtpMail fills,
-- user permissions (TowRotationController.UserPermission), complaints (ComplaintController) and agency
-- communications (CommunicationController).
-- How procedures become functions: see the top of stubs/SqlServer/Program.cs.

-- dbo.ResetPassword(@ResetPassword, @UserId): keeps the token mailed to the user; ChangeNewPassword checks it.
CREATE OR REPLACE FUNCTION resetpassword(resetpassword text, userid integer)
RETURNS void LANGUAGE sql AS $$
    UPDATE users SET reset_token = resetpassword.resetpassword, reset_token_date = now()
    WHERE user_id = resetpassword.userid
$$;

-- dbo.GetUsername(@FirstName, @LastName, @Email): the active user with that name and e-mail (case ignored).
CREATE OR REPLACE FUNCTION getusername(firstname text, lastname text, email text)
RETURNS TABLE ("User_Name" text, "User_Id" integer)
LANGUAGE sql STABLE AS $$
    SELECT u.user_name, u.user_id FROM users u
    WHERE lower(u.first_name) = lower(getusername.firstname) AND lower(u.last_name) = lower(getusername.lastname)
      AND lower(u.email) = lower(getusername.email) AND u.active
    ORDER BY u.user_id
$$;

-- dbo.ChangeNewPassword(@EmailId, @Token, @Newpassword): stores the new password hash of the user with that e-mail
-- whose reset token matches (the token is then spent) and answers that user; no row when nothing matches.
CREATE OR REPLACE FUNCTION changenewpassword(emailid text, token text, newpassword text)
RETURNS TABLE ("User_Id" integer, "First_name" text, "Last_name" text, "User_Name" text)
LANGUAGE sql AS $$
    UPDATE users u SET password = changenewpassword.newpassword, reset_token = NULL, reset_token_date = NULL
    WHERE lower(u.email) = lower(changenewpassword.emailid) AND u.reset_token = changenewpassword.token AND u.active
    RETURNING u.user_id, u.first_name, u.last_name, u.user_name
$$;

-- dbo.GetMailTemplates(@Code): the template of that code (FOR, USR, CHG), as SmtpMail fills it.
CREATE OR REPLACE FUNCTION getmailtemplates(code text)
RETURNS TABLE ("Id" integer, "TemplateCode" text, "Subject" text, "Body" text)
LANGUAGE sql STABLE AS $$
    SELECT t.id, t.template_code, t.subject, t.body FROM mail_templates t
    WHERE t.template_code = getmailtemplates.code ORDER BY t.id
$$;

-- dbo.Select_control_data_ByRole(@userId, @page_id): what the user's role may see of the page's controls.
CREATE OR REPLACE FUNCTION select_control_data_byrole(userid integer, page_id integer)
RETURNS TABLE ("Per_Id" integer, "Page_Id" integer, "Control_Id" integer, "View_Hide" boolean)
LANGUAGE sql STABLE AS $$
    SELECT p.per_id, p.page_id, p.control_id, p.view_hide
    FROM role_permissions p JOIN users u ON u.role_id = p.role_id
    WHERE u.user_id = select_control_data_byrole.userid AND p.page_id = select_control_data_byrole.page_id
    ORDER BY p.per_id
$$;

-- dbo.SaveComplaint(..., @ComplaintIdOut OUTPUT): a new complaint (or the given existing one updated); its id out.
-- The date arrives as text and is read as a timestamp (empty: none).
CREATE OR REPLACE FUNCTION savecomplaint(complaintid integer, complainttypeid integer, name text, email text, phone text,
    date text, description text, OUT complaintidout integer)
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE complaints c SET complaint_type_id = NULLIF(complainttypeid, 0), name = savecomplaint.name,
        email = savecomplaint.email, phone = savecomplaint.phone, complaint_date = NULLIF(savecomplaint.date, '')::timestamp,
        description = savecomplaint.description
    WHERE c.complaint_id = complaintid RETURNING c.complaint_id INTO complaintidout;
    IF complaintidout IS NULL THEN
        INSERT INTO complaints (complaint_type_id, name, email, phone, complaint_date, description)
        VALUES (NULLIF(complainttypeid, 0), savecomplaint.name, savecomplaint.email, savecomplaint.phone,
                NULLIF(savecomplaint.date, '')::timestamp, savecomplaint.description)
        RETURNING complaint_id INTO complaintidout;
    END IF;
END $$;

-- dbo.SaveAgencyCommunications(..., @AId OUTPUT): one communication with an agency, values kept as sent; its id out.
CREATE OR REPLACE FUNCTION saveagencycommunications(agencyguid text, communicationtype text, communicationdate text,
    communicationtime text, receivedby text, comment text, actiontaken text, communicationstatus text, createdby text,
    subject text, screen text, OUT aid integer)
LANGUAGE sql AS $$
    INSERT INTO agency_communications (agency_guid, communication_type, communication_date, communication_time,
        received_by, comment, action_taken, communication_status, created_by, subject, screen)
    VALUES (agencyguid, communicationtype, communicationdate, communicationtime, receivedby, comment, actiontaken,
        communicationstatus, createdby, subject, screen)
    RETURNING id
$$;
