-- PostgreSQL schema of the logger-service database, read and written by ManagerService (004) and the
-- config program (005). Load it into an empty database owned by the programs' role:
--   psql "host=127.0.0.1 dbname=loggerservice user=loggerservice password=loggerservice" -v ON_ERROR_STOP=1 -f db/schema.sql

-- The programs send dates as 'dd.MM.yyyy' literals.
DO $$ BEGIN
    EXECUTE format('ALTER DATABASE %I SET DateStyle = %L', current_database(), 'ISO, DMY');
END $$;
SET DateStyle = 'ISO, DMY';

-- ===== used by 004 ManagerService =====

-- At least one row: the service checks the database by reading it.
CREATE TABLE webSite_global_config (
    Soft_version varchar(50) NOT NULL
);
INSERT INTO webSite_global_config (Soft_version) VALUES ('1');

-- Service settings by name: schedules are JSON {"type":1,"day":1,"weekday":1,"time":66,"period":0}.
CREATE TABLE service_config (
    name  varchar(100) PRIMARY KEY,
    value text NOT NULL
);

CREATE TABLE rg_passport (
    uin                 varchar(16) PRIMARY KEY,
    name                varchar(256),
    group_name          varchar(256),
    depiction           varchar(256),
    active              bit(1),
    constructive        smallint,
    dt_last_replacement date,
    dt_next_replacement date,
    gps_e               int,
    gps_n               int,
    imei                varchar(20),
    imsi1               varchar(20),
    imsi2               varchar(20)
);

-- Per-unit service values: param_id 0 = archive file storage days, 1 = result rows kept.
CREATE TABLE rg_service_base (
    uin      varchar(16) NOT NULL,
    param_id int NOT NULL,
    value    int NOT NULL,
    PRIMARY KEY (uin, param_id)
);

-- Statistics per unit: param_id 1 = days out of work.
CREATE TABLE rg_stat_value (
    uin      varchar(16) NOT NULL,
    param_id int NOT NULL,
    dt       timestamp NOT NULL,
    value    int,
    UNIQUE (uin, param_id)
);

-- Values from the device archive (Protocol.MCKArcBlock.Print): param is the column name of the
-- archive CSV (CT1, A1, Tmin, Tmax, Vbatt, M1.1, D1...), unit a key of DataBaseOperator.UnitDict.
CREATE TABLE rg_cnt_value (
    uin   varchar(16) NOT NULL,
    dt    timestamp NOT NULL,
    param varchar(16) NOT NULL,
    value double precision,
    unit  smallint
);
CREATE INDEX rg_cnt_value_uin_dt ON rg_cnt_value (uin, dt);

CREATE TABLE rg_dsc_value (
    uin   varchar(16) NOT NULL,
    dt    timestamp NOT NULL,
    param varchar(16) NOT NULL,
    value smallint NOT NULL
);
CREATE INDEX rg_dsc_value_uin_dt ON rg_dsc_value (uin, dt);

CREATE TABLE rg_alarm (
    uin   varchar(16) NOT NULL,
    dt    timestamp NOT NULL,
    param varchar(16) NOT NULL,
    value smallint NOT NULL
);
CREATE INDEX rg_alarm_uin_dt ON rg_alarm (uin, dt);

CREATE TABLE rg_sys_event (
    uin  varchar(16) NOT NULL,
    dt   timestamp NOT NULL,
    code int NOT NULL
);
CREATE INDEX rg_sys_event_uin_dt ON rg_sys_event (uin, dt);

-- When a unit's packets came in.
-- 005 inserts it without column names: (uin, block_idx, dt_send, dt_receive).
CREATE TABLE rg_packet_time (
    uin        varchar(16) NOT NULL,
    block_idx  int NOT NULL,
    dt_send    timestamp NOT NULL,
    dt_receive timestamp
);
CREATE INDEX rg_packet_time_uin_dt ON rg_packet_time (uin, dt_send);

-- (uin, value) pairs the statistics upsert unnests; the second field must be named id.
CREATE TYPE uin_int_dicttype AS (
    uin varchar(16),
    id  int
);

-- Whole days since each given unit's last packet; NULL for a unit that never sent one.
CREATE FUNCTION ff_get_all_logger_day_out_of_work_internal(tmp_arr_uin text[])
RETURNS TABLE (uin varchar(16), days_off int)
LANGUAGE sql STABLE AS $$
    SELECT u.uin::varchar(16), (current_date - max(p.dt_send)::date)::int
    FROM unnest(tmp_arr_uin) AS u(uin)
    LEFT JOIN rg_packet_time p ON p.uin = u.uin
    GROUP BY u.uin
$$;

-- ===== used by 005 brilavio =====
-- (over ODBC: DSN PostgreSQL_brilavio, and PostgreForWeb for the users' roles, both on this database)

-- Configurations of a unit: up 0 = saved, 1 = seen running on the device (archive), 2 = sent.
CREATE TABLE rg_config_base (
    id    serial PRIMARY KEY,
    uin   varchar(16) NOT NULL,
    ss    smallint NOT NULL,
    n     smallint NOT NULL,
    dt    timestamp NOT NULL,
    up    smallint NOT NULL DEFAULT 0,
    dt_up timestamp
);
CREATE INDEX rg_config_base_uin ON rg_config_base (uin);

-- A configuration as RgConfig parameter name/value pairs; inserted without column names.
CREATE TABLE rg_config_dict (
    cfg_id int NOT NULL REFERENCES rg_config_base (id) ON DELETE CASCADE,
    name   text NOT NULL,
    value  text NOT NULL
);
CREATE INDEX rg_config_dict_cfg_id ON rg_config_dict (cfg_id);

-- What is wired to each connector of a unit (connector: group in the high nibble, channel in the low).
CREATE TABLE rg_connector (
    uin                varchar(16) NOT NULL,
    connector          smallint NOT NULL,
    channel_name       text NOT NULL DEFAULT '',
    equipment_name     text NOT NULL DEFAULT '',
    manufacture_number text NOT NULL DEFAULT '',
    info               text NOT NULL DEFAULT '',
    dt_installation    date,
    dt_checkup         date,
    note               text NOT NULL DEFAULT '',
    UNIQUE (uin, connector)
);

-- Remote configuration templates: value is the JSON of RemoteCfgTemplateParams.
CREATE TABLE rg_template (
    id         serial PRIMARY KEY,
    name       text NOT NULL UNIQUE,
    group_name text NOT NULL,
    value      text NOT NULL
);

-- The users each unit is accounted to, with their roles (pp_auto_add_logger).
CREATE TABLE rg_account (
    uin       varchar(16) NOT NULL,
    user_name text NOT NULL,
    role      text NOT NULL,
    UNIQUE (uin, user_name)
);

-- Users' roles on the web side (DSN PostgreForWeb).
CREATE TABLE users_roles (
    user_name text PRIMARY KEY,
    role      text NOT NULL
);

-- (name, value) pairs the service_config upsert unnests.
CREATE TYPE key_value_str_type AS (
    name  text,
    value text
);

-- The unit list: each passport with its newest config (ss, n, dt, up, dt_up), the newest config
-- the device runs (cfg_id, ss_dev, n_dev) with that config's archive schedule, the storage
-- settings, and the first and last archive block received.
CREATE VIEW v_all_loggers AS
SELECT psp.*, cfg.*, rsb.value AS typeArcService, rsb1.value AS DbCntResult,
    (SELECT p1.dt_receive FROM rg_packet_time p1 WHERE p1.uin = cfg.uin1 ORDER BY p1.block_idx LIMIT 1) AS dtFirstConnected,
    (SELECT p2.dt_receive FROM rg_packet_time p2 WHERE p2.uin = cfg.uin1 ORDER BY p2.block_idx DESC LIMIT 1) AS dtLastConnected,
    (SELECT d.value FROM rg_config_dict d WHERE d.cfg_id = cfg.cfg_id AND d.name = 'arcSchedule.type' LIMIT 1) AS arcSchedule_type,
    (SELECT d.value FROM rg_config_dict d WHERE d.cfg_id = cfg.cfg_id AND d.name = 'arcSchedule.period' LIMIT 1) AS arcSchedule_period,
    (SELECT d.value FROM rg_config_dict d WHERE d.cfg_id = cfg.cfg_id AND d.name = 'arcSchedule.day' LIMIT 1) AS arcSchedule_day,
    (SELECT d.value FROM rg_config_dict d WHERE d.cfg_id = cfg.cfg_id AND d.name = 'arcSchedule.weekday' LIMIT 1) AS arcSchedule_weekday,
    (SELECT d.value FROM rg_config_dict d WHERE d.cfg_id = cfg.cfg_id AND d.name = 'arcSchedule.time' LIMIT 1) AS arcSchedule_time
FROM rg_passport psp
JOIN (SELECT j1.uin AS uin1, j2.cfg_id, j1.ss, j1.n, j1.dt, j2.ss_dev, j2.n_dev, j1.up, j1.dt_up
      FROM (SELECT * FROM rg_config_base t1
            WHERE t1.id = (SELECT MAX(t2.id) FROM rg_config_base t2 WHERE t2.uin = t1.uin)) j1
      LEFT JOIN (SELECT t1.uin AS uin2, t1.id AS cfg_id, t1.ss AS ss_dev, t1.n AS n_dev FROM rg_config_base t1
                 WHERE t1.id = (SELECT MAX(t2.id) FROM rg_config_base t2 WHERE t2.up = 1 AND t2.uin = t1.uin)) j2
      ON j1.uin = j2.uin2) cfg ON psp.uin = cfg.uin1
LEFT JOIN rg_service_base rsb ON psp.uin = rsb.uin AND rsb.param_id = 0
LEFT JOIN rg_service_base rsb1 ON psp.uin = rsb1.uin AND rsb1.param_id = 1;

-- '*' lists every unit, else the one with that uin.
CREATE FUNCTION ff_get_all_loggers(tmp_uin text)
RETURNS SETOF v_all_loggers
LANGUAGE sql STABLE AS $$
    SELECT * FROM v_all_loggers WHERE tmp_uin = '*' OR uin = tmp_uin
$$;

-- Accounts a unit to users (comma lists of the same length: users and their roles).
CREATE FUNCTION pp_auto_add_logger(tmp_uin text, tmp_users text, tmp_roles text)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO rg_account (uin, user_name, role)
    SELECT tmp_uin, u.user_name, u.role
    FROM unnest(string_to_array(tmp_users, ','), string_to_array(tmp_roles, ',')) AS u (user_name, role)
    WHERE u.user_name <> ''
    ON CONFLICT (uin, user_name) DO UPDATE SET role = EXCLUDED.role
$$;

-- Web side: a user without a role gets the unit's uin as role; all users with their roles.
CREATE FUNCTION pp_auto_add_user_role(tmp_uin text, tmp_users text)
RETURNS void
LANGUAGE sql AS $$
    INSERT INTO users_roles (user_name, role)
    SELECT DISTINCT trim(u), tmp_uin FROM unnest(string_to_array(tmp_users, ',')) AS u WHERE trim(u) <> ''
    ON CONFLICT (user_name) DO NOTHING
$$;

CREATE FUNCTION get_all_users_roles()
RETURNS TABLE (user_name text, role text)
LANGUAGE sql STABLE AS $$
    SELECT r.user_name, r.role FROM users_roles r
$$;
