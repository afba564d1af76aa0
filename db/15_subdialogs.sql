-- Default-properties sub-dialogs of a document level (and the task-linked properties of a task level):
-- resource pool, check-out/copy-out paths, distribution lists, file-name structure, inherited property
-- maps and stage-resource attachment types, with their procedures and seed rows. The level's own flags
-- (DP_LEVEL_DOC.FILENAME_STRUCT, ENABLE_COMMN_CHKOUT_PATH, ...) come with the default properties.

-- Resource pool of a document level: users and groups, with a duration (days) and a user type.
CREATE TABLE DP_LEVEL_DOC_RESOURCE_POOL (
    GENO_KEY    integer NOT NULL REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    LOGIN_NAME  citext  NOT NULL REFERENCES USER_MSTR (LOGIN_NAME) ON DELETE CASCADE,
    DURATION    integer NOT NULL DEFAULT 0,
    FLTR_WF_RES integer NOT NULL DEFAULT 0,   -- only workflow resources are offered from the pool
    USER_TYPE   integer NOT NULL DEFAULT 2,   -- 0 primary, 1 secondary, 2 any
    PRIMARY KEY (GENO_KEY, LOGIN_NAME)
);
CREATE TABLE DP_LEVEL_DOC_GRP_RESOURCE_POOL (
    GENO_KEY    integer NOT NULL REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    GROUP_CODE  integer NOT NULL REFERENCES USER_GROUP_MSTR (GROUP_CODE) ON DELETE CASCADE,
    DURATION    integer NOT NULL DEFAULT 0,
    FLTR_WF_RES integer NOT NULL DEFAULT 0,
    USER_TYPE   integer NOT NULL DEFAULT 2,
    PRIMARY KEY (GENO_KEY, GROUP_CODE)
);

-- The genealogies an apply-to-all change reaches: every one of the level's object with the level code.
CREATE OR REPLACE FUNCTION SAME_LEVEL_CODE_GENO_KEYS(p_level_code text, p_geno_key integer)
RETURNS SETOF integer LANGUAGE sql STABLE AS $$
    SELECT G.GENO_KEY FROM GENEALOGY G JOIN GENEALOGY S ON S.GENO_KEY = p_geno_key AND G.OBJECT = S.OBJECT
    WHERE G.LEVEL_CODE = p_level_code::citext
    UNION SELECT p_geno_key
$$;

-- UPDATE_LEVEL_DOC_DP_RP geno, login, duration, filter, user type: adds or updates the pool row.
CREATE OR REPLACE FUNCTION UPDATE_LEVEL_DOC_DP_RP(p_geno_key integer, p_login text, p_duration integer,
                                                  p_fltr_wf_res integer, p_user_type integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO DP_LEVEL_DOC_RESOURCE_POOL (GENO_KEY, LOGIN_NAME, DURATION, FLTR_WF_RES, USER_TYPE)
    VALUES (p_geno_key, p_login, p_duration, p_fltr_wf_res, p_user_type)
    ON CONFLICT (GENO_KEY, LOGIN_NAME) DO UPDATE
    SET DURATION = EXCLUDED.DURATION, FLTR_WF_RES = EXCLUDED.FLTR_WF_RES, USER_TYPE = EXCLUDED.USER_TYPE
$$;
CREATE OR REPLACE FUNCTION UPDATE_LEVEL_DOC_DP_RP_DEFAULT(p_level_code text, p_geno_key integer, p_login text,
                                                          p_duration integer, p_fltr_wf_res integer, p_user_type integer)
RETURNS void LANGUAGE sql AS $$
    SELECT UPDATE_LEVEL_DOC_DP_RP(K, p_login, p_duration, p_fltr_wf_res, p_user_type)
    FROM SAME_LEVEL_CODE_GENO_KEYS(p_level_code, p_geno_key) K
$$;
CREATE OR REPLACE FUNCTION DELETE_LEVEL_DOC_DP_RP(p_geno_key integer, p_login text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM DP_LEVEL_DOC_RESOURCE_POOL WHERE GENO_KEY = p_geno_key AND LOGIN_NAME = p_login::citext
$$;
CREATE OR REPLACE FUNCTION DELETE_LEVEL_DOC_DP_RP_DEFAULT(p_level_code text, p_geno_key integer, p_login text)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM DP_LEVEL_DOC_RESOURCE_POOL
    WHERE GENO_KEY IN (SELECT SAME_LEVEL_CODE_GENO_KEYS(p_level_code, p_geno_key)) AND LOGIN_NAME = p_login::citext
$$;

-- The same for groups (the group code arrives as a quoted literal).
CREATE OR REPLACE FUNCTION UPDATE_LEVEL_DOC_DP_GRP_RP(p_geno_key integer, p_group_code integer, p_duration integer,
                                                      p_fltr_wf_res integer, p_user_type integer)
RETURNS void LANGUAGE sql AS $$
    INSERT INTO DP_LEVEL_DOC_GRP_RESOURCE_POOL (GENO_KEY, GROUP_CODE, DURATION, FLTR_WF_RES, USER_TYPE)
    VALUES (p_geno_key, p_group_code, p_duration, p_fltr_wf_res, p_user_type)
    ON CONFLICT (GENO_KEY, GROUP_CODE) DO UPDATE
    SET DURATION = EXCLUDED.DURATION, FLTR_WF_RES = EXCLUDED.FLTR_WF_RES, USER_TYPE = EXCLUDED.USER_TYPE
$$;
CREATE OR REPLACE FUNCTION UPDATE_LEVEL_DOC_DP_GRP_RP_DEFAULT(p_level_code text, p_geno_key integer, p_group_code integer,
                                                              p_duration integer, p_fltr_wf_res integer, p_user_type integer)
RETURNS void LANGUAGE sql AS $$
    SELECT UPDATE_LEVEL_DOC_DP_GRP_RP(K, p_group_code, p_duration, p_fltr_wf_res, p_user_type)
    FROM SAME_LEVEL_CODE_GENO_KEYS(p_level_code, p_geno_key) K
$$;
CREATE OR REPLACE FUNCTION DELETE_LEVEL_DOC_DP_GRP_RP(p_geno_key integer, p_group_code integer)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM DP_LEVEL_DOC_GRP_RESOURCE_POOL WHERE GENO_KEY = p_geno_key AND GROUP_CODE = p_group_code
$$;
CREATE OR REPLACE FUNCTION DELETE_LEVEL_DOC_DP_GRP_RP_DEFAULT(p_level_code text, p_geno_key integer, p_group_code integer)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM DP_LEVEL_DOC_GRP_RESOURCE_POOL
    WHERE GENO_KEY IN (SELECT SAME_LEVEL_CODE_GENO_KEYS(p_level_code, p_geno_key)) AND GROUP_CODE = p_group_code
$$;

-- Common check-out and copy-out folders of a document level: one per project (-2 = no project).
CREATE TABLE DOC_CHECKOUT_PATH_CONFIG (
    GENO_KEY         integer NOT NULL REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    CHKOUT_PATH      varchar(255) NOT NULL,
    PROJECT_ID       integer NOT NULL DEFAULT -2,
    IS_OVERRIDE_PATH integer NOT NULL DEFAULT 0,
    UNIQUE (GENO_KEY, PROJECT_ID)
);
CREATE TABLE DOC_COPYOUT_PATH_CONFIG (
    GENO_KEY         integer NOT NULL REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    COPYOUT_PATH     varchar(255) NOT NULL,
    PROJECT_ID       integer NOT NULL DEFAULT -2,
    IS_OVERRIDE_PATH integer NOT NULL DEFAULT 0,
    UNIQUE (GENO_KEY, PROJECT_ID)
);

-- Distribution lists (DP_LEVEL_DOC.DIST_LIST_ID).
CREATE TABLE DISTRIBUTION_LIST_MSTR (
    DIST_LIST_ID   integer PRIMARY KEY,
    DIST_LIST_CODE varchar NOT NULL,
    DIST_LIST_DESC varchar
);

-- File-name structure: document properties, the ones offered for a structure, separators, the basic
-- choices and each level's ordered list (PROPERTY_TYPE 1 property, 0 separator with PROPERTY_ID -1).
CREATE TABLE OBJECT_PROPERTIES (
    PROPERTY_ID        integer PRIMARY KEY,
    DISPLAY_FIELD_NAME varchar NOT NULL,
    FIELD_NAME         varchar NOT NULL,
    OBJECT_TYPE        integer NOT NULL DEFAULT 0   -- 0 document
);
CREATE TABLE DP_LEVEL_DOC_FILENAME_ADVANCED_PROPERTIES (
    PROPERTY_ID        integer PRIMARY KEY,
    DISPLAY_FIELD_NAME varchar NOT NULL,
    FIELD_NAME         varchar NOT NULL,
    OBJECT_TYPE        integer NOT NULL DEFAULT 0
);
CREATE TABLE DP_LEVEL_DOC_FILENAME_STRUCTURE_PROPERTIES (PROPERTY_ID integer PRIMARY KEY);
CREATE TABLE DP_LEVEL_DOC_FILENAME_SEPARATOR (
    DISPLAY_VALUE       varchar PRIMARY KEY,        -- the stored character: the first one of DISPLAY_FIELD_VALUE
    DISPLAY_FIELD_VALUE varchar NOT NULL
);
CREATE TABLE DP_LEVEL_DOC_BASIC_PROPERTIES (
    PROPERTY_ID integer PRIMARY KEY,
    PROPERTY    varchar NOT NULL
);
CREATE TABLE DP_LEVEL_DOC_FILENAME_STRUCTURE (
    GENO_KEY      integer NOT NULL REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    PROPERTY_ID   integer,
    PROPERTY_TYPE integer,
    SEPARATOR     varchar,
    SL_NO         integer NOT NULL
);

-- Properties a task passes on to its linked documents (maps per object type), and the maps each task
-- genealogy passes on (OBJECT_TYPE 10, OBJECT_ID = GENO_KEY).
CREATE TABLE INHERIT_PROPERTIES (
    INHERIT_PROPERTY_ID integer PRIMARY KEY,
    OBJECT_TYPE         integer NOT NULL
);
CREATE TABLE INHERIT_PORPERTIES_MAP (
    INHERIT_PROPERTY_MAP_ID    integer PRIMARY KEY,
    INHERIT_MAP_DESCRIPTION    varchar NOT NULL,
    INHERIT_SOURCE_PROPERTY_ID integer NOT NULL REFERENCES INHERIT_PROPERTIES (INHERIT_PROPERTY_ID)
);
CREATE TABLE OBJECT_PROPERTIES_INHERIT (
    OBJECT_TYPE             integer NOT NULL,
    OBJECT_ID               integer NOT NULL,
    INHERIT_PROPERTY_MAP_ID integer NOT NULL REFERENCES INHERIT_PORPERTIES_MAP (INHERIT_PROPERTY_MAP_ID),
    CREATED_BY              varchar,
    CREATED_ON              timestamp,
    PRIMARY KEY (OBJECT_TYPE, OBJECT_ID, INHERIT_PROPERTY_MAP_ID)
);

-- Document types attached when resources are added as first-stage resources.
CREATE TABLE DP_LEVEL_STAGE_RES_DOC_TYPES_MASTER (
    DOC_TYPE      integer PRIMARY KEY,
    PROPERTY_NAME varchar NOT NULL
);
CREATE TABLE DP_LEVEL_STAGE_RES_DOC_TYPES (
    DOC_TYPE integer NOT NULL REFERENCES DP_LEVEL_STAGE_RES_DOC_TYPES_MASTER (DOC_TYPE),
    GENO_KEY integer NOT NULL REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    PRIMARY KEY (GENO_KEY, DOC_TYPE)
);

-- Seed: Drawings (11) has a pool, paths and attachment types; Specifications (12) a file-name list;
-- Basic Design (20's child 21) passes the task name on.
INSERT INTO DP_LEVEL_DOC_RESOURCE_POOL (GENO_KEY, LOGIN_NAME, DURATION, FLTR_WF_RES, USER_TYPE)
    VALUES (11, 'admin', 2, 0, 0), (11, 'user1', 3, 0, 2);
INSERT INTO DP_LEVEL_DOC_GRP_RESOURCE_POOL (GENO_KEY, GROUP_CODE, DURATION, FLTR_WF_RES, USER_TYPE) VALUES (11, 2, 1, 0, 2);

INSERT INTO DOC_CHECKOUT_PATH_CONFIG (GENO_KEY, CHKOUT_PATH, PROJECT_ID, IS_OVERRIDE_PATH) VALUES (11, '/tmp', -2, 0);
INSERT INTO DOC_COPYOUT_PATH_CONFIG (GENO_KEY, COPYOUT_PATH, PROJECT_ID, IS_OVERRIDE_PATH) VALUES (11, '/tmp', -2, 1);

INSERT INTO DISTRIBUTION_LIST_MSTR (DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC) VALUES
    (1, 'ENG-TEAM', 'Engineering team'), (2, 'QA-TEAM', 'Quality team'), (3, 'CLIENT', 'Client transmittals');

INSERT INTO OBJECT_PROPERTIES (PROPERTY_ID, DISPLAY_FIELD_NAME, FIELD_NAME, OBJECT_TYPE) VALUES
    (1, 'Document Number', 'DOC_NO', 0), (2, 'Title', 'DOC_TITLE', 0), (3, 'Revision', 'REVISION_NO', 0),
    (4, 'Sheet Number', 'SHEET_NO', 0), (5, 'Client Document Number', 'CLIENT_DOC_NO', 0),
    (6, 'Vendor Document Number', 'VENDOR_DOC_NO', 0);
INSERT INTO DP_LEVEL_DOC_FILENAME_ADVANCED_PROPERTIES SELECT * FROM OBJECT_PROPERTIES;
INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE_PROPERTIES SELECT PROPERTY_ID FROM OBJECT_PROPERTIES;
INSERT INTO DP_LEVEL_DOC_FILENAME_SEPARATOR (DISPLAY_VALUE, DISPLAY_FIELD_VALUE) VALUES
    ('-', '- (Hyphen)'), ('_', '_ (Underscore)'), ('.', '. (Dot)'), ('~', '~ (Tilde)');
INSERT INTO DP_LEVEL_DOC_BASIC_PROPERTIES (PROPERTY_ID, PROPERTY) VALUES
    (0, 'Original file name'), (1, 'Document Number'), (2, 'Document Number and Revision'), (3, 'Title');
INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE (GENO_KEY, PROPERTY_ID, PROPERTY_TYPE, SEPARATOR, SL_NO) VALUES
    (12, 1, 1, '', 0), (12, -1, 0, '_', 1), (12, 3, 1, '', 2);
UPDATE DP_LEVEL_DOC SET FILENAME_STRUCT = CASE GENO_KEY WHEN 12 THEN -2 ELSE 1 END WHERE GENO_KEY IN (11, 12);

INSERT INTO INHERIT_PROPERTIES (INHERIT_PROPERTY_ID, OBJECT_TYPE) VALUES (1, 1), (2, 1), (3, 1);
INSERT INTO INHERIT_PORPERTIES_MAP (INHERIT_PROPERTY_MAP_ID, INHERIT_MAP_DESCRIPTION, INHERIT_SOURCE_PROPERTY_ID) VALUES
    (1, 'Task name to document title', 1), (2, 'Task project to document project', 2),
    (3, 'Task discipline to document discipline', 3);
INSERT INTO OBJECT_PROPERTIES_INHERIT (OBJECT_TYPE, OBJECT_ID, INHERIT_PROPERTY_MAP_ID, CREATED_BY, CREATED_ON)
    VALUES (10, 21, 1, 'admin', LOCALTIMESTAMP(0));

INSERT INTO DP_LEVEL_STAGE_RES_DOC_TYPES_MASTER (DOC_TYPE, PROPERTY_NAME) VALUES
    (1, 'Native file'), (2, 'PDF rendition'), (3, 'Comment sheet'), (4, 'Markup');
INSERT INTO DP_LEVEL_STAGE_RES_DOC_TYPES (DOC_TYPE, GENO_KEY) VALUES (2, 11);
