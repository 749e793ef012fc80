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
