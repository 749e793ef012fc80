-- Stand-in for the SQL Server procedure dbo.Mob_ValidateUser(@Username) that the request check
-- (src/ApplicationAuthenticationHandler.cs) calls on every request: the active user of that name (matched
-- without regard to case, as SQL Server's collation does) as Mob_ValidateUser_Result, whose stored password
-- hash the handler verifies on the Register route; no row for an unknown or inactive name.
-- How procedures become functions: see the top of stubs/SqlServer/Program.cs.
CREATE OR REPLACE FUNCTION mob_validateuser(username text)
RETURNS TABLE (user_name text, password text, "Email" text, "User_Id" integer, "First_Name" text, "Last_Name" text)
LANGUAGE sql STABLE AS $$
    SELECT u.user_name, u.password, u.email, u.user_id, u.first_name, u.last_name
    FROM users u
    WHERE lower(u.user_name) = lower(mob_validateuser.username) AND u.active
$$;
