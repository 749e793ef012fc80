-- Stand-in for the SQL Server procedure dbo.FI_ValidateUsers(@User, @Password, @Pin_Id) that login
-- (RegisterController) calls through DC_AIMSEntities: the active user of that name with its stored
-- password hash; the caller checks the password against the hash. The pin is not checked here.
CREATE OR REPLACE FUNCTION fi_validateusers("user" text, password text, pin_id integer)
RETURNS TABLE ("UserId" integer, "RoleId" integer, "WreckerId" integer, "Password" text)
LANGUAGE sql STABLE AS $$
    SELECT u.user_id, u.role_id, u.wrecker_id, u.password
    FROM users u
    WHERE lower(u.user_name) = lower(fi_validateusers."user") AND u.active
$$;
