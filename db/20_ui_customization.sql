-- UI customisation of the Add and Details screens of documents, parts and tasks (frmUICustomization, the group
-- editor frmCustomizedGroup) and of the project, structure and document grids (frmUICustomizationNew), with the
-- masters their lookups list and seed views for Document, Task and Part.

-- CUSTOMIZE_OBJECT (screen): 0 document add, 1 document details, 2 part add, 3 part details, 4 task add, 5 task
-- details. CUSTOMIZE_GROUP (groups): 0 common, 1 document, 2 part, 3 task. CUSTOMIZE_VIEW (views): 0 document,
-- 2 part, 3 task.

-- Property groups. IS_BASIC 1 marks the groups users created (the group editor lists and changes only these).
CREATE TABLE OBJECT_GENO_GROUP (
    GROUP_ID          integer PRIMARY KEY,
    GROUP_DESCRIPTION citext  NOT NULL,
    CUSTOMIZE_GROUP   integer NOT NULL,
    IS_BASIC          integer NOT NULL DEFAULT 0
);

-- The fields a screen can show. DATA_TYPE picks the default-value editor: 0 text, 1 number, 2 date, 3 list,
-- 4 lookup. DEFAULT_DISPLAY: shown before any view is saved (task screens).
CREATE TABLE OBJECT_FIELD_MSTR (
    CUSTOMIZE_OBJECT  integer NOT NULL,
    FIELD_NAME        varchar NOT NULL,
    FIELD_DESCRIPTION varchar NOT NULL,
    FIELD_DESCRIPTION_ES varchar, FIELD_DESCRIPTION_JA varchar, FIELD_DESCRIPTION_RU varchar, FIELD_DESCRIPTION_PT varchar,
    FIELD_DESCRIPTION_DE varchar, FIELD_DESCRIPTION_FR varchar, FIELD_DESCRIPTION_HI varchar, FIELD_DESCRIPTION_ZH_CN varchar,
    IS_MANDATORY      integer NOT NULL DEFAULT 0,
    IS_CORRESPONDENCE integer NOT NULL DEFAULT 0,
    DOC_BASIC         integer NOT NULL DEFAULT 1,
    CORR_BASIC        integer NOT NULL DEFAULT 0,
    GROUP_ID          integer,
    DATA_TYPE         integer NOT NULL DEFAULT 0,
    CORR_SOURCE       integer NOT NULL DEFAULT 0,
    DEFAULT_DISPLAY   integer NOT NULL DEFAULT 1,
    PRIMARY KEY (CUSTOMIZE_OBJECT, FIELD_NAME)
);

-- Views. IS_BASIC 0: the system views every genealogy has; IS_BASIC 1: views users saved, shared ("public") with the
-- other genealogies once one of them uses it.
CREATE TABLE OBJECT_GENO_VIEWS (
    VIEW_ID        integer PRIMARY KEY,
    VIEW_NAME      varchar NOT NULL,
    VIEW_NAME_ES varchar, VIEW_NAME_ZH_CN varchar, VIEW_NAME_JA varchar, VIEW_NAME_RU varchar, VIEW_NAME_PT varchar,
    VIEW_NAME_DE varchar, VIEW_NAME_FR varchar, VIEW_NAME_HI varchar,
    IS_BASIC       integer NOT NULL DEFAULT 1,
    CUSTOMIZE_VIEW integer NOT NULL
);

-- The views a genealogy uses per screen; IS_SELECTED_VIEW marks the one its screen shows.
CREATE TABLE OBJECT_GENO_VIEW_LINK (
    GENO_KEY         integer NOT NULL,
    VIEW_ID          integer NOT NULL,
    IS_SELECTED_VIEW integer NOT NULL DEFAULT 0,
    CUSTOMIZE_OBJECT integer NOT NULL
);

-- The fields of a genealogy's view: shown (DISPLAY), order (SL_NO), group, mandatory and default value.
-- IS_CUSTOM: 0 field, 1 custom characteristic, 2 attribute.
CREATE TABLE OBJECT_GENO_FIELDS (
    GENO_KEY                  integer NOT NULL,
    GROUP_ID                  integer,
    FIELD_NAME                varchar NOT NULL,
    IS_MANDATORY              integer NOT NULL DEFAULT 0,
    DEFAULT_VALUE             varchar,
    IS_CORRESPONDENCE         integer NOT NULL DEFAULT 0,
    VIEW_ID                   integer NOT NULL,
    IS_SELECTED_VIEW          integer NOT NULL DEFAULT 0,
    IS_MODIFIED               integer NOT NULL DEFAULT 0,
    DEFAULT_VALUE_INTERNAL    varchar,
    DEFAULT_VALUE_INTERNAL_ID integer,
    IS_CUSTOM                 integer NOT NULL DEFAULT 0,
    SL_NO                     integer,
    DISPLAY                   integer NOT NULL DEFAULT 1,
    CUSTOMIZE_OBJECT          integer NOT NULL
);
CREATE INDEX object_geno_fields_idx ON OBJECT_GENO_FIELDS (GENO_KEY, VIEW_ID, CUSTOMIZE_OBJECT);

-- A user's own layout of a genealogy's screen.
CREATE TABLE OBJECT_GENO_FIELDS_PERSONALIZE (
    GENO_KEY                  integer NOT NULL,
    GROUP_ID                  integer,
    FIELD_NAME                varchar NOT NULL,
    IS_MANDATORY              integer NOT NULL DEFAULT 0,
    DEFAULT_VALUE             varchar,
    IS_CORRESPONDENCE         integer NOT NULL DEFAULT 0,
    VIEW_ID                   integer NOT NULL,
    IS_SELECTED_VIEW          integer NOT NULL DEFAULT 0,
    IS_MODIFIED               integer NOT NULL DEFAULT 0,
    DEFAULT_VALUE_INTERNAL    varchar,
    DEFAULT_VALUE_INTERNAL_ID integer,
    IS_CUSTOM                 integer NOT NULL DEFAULT 0,
    SL_NO                     integer,
    DISPLAY                   integer NOT NULL DEFAULT 1,
    LOGIN_NAME                citext  NOT NULL,
    CUSTOMIZE_OBJECT          integer NOT NULL
);

-- The projects a view is offered for. OBJECT_TYPE: 0 the document add screen, 1 the document details screen.
CREATE TABLE PROJECT_VIEW (
    VIEW_ID     integer NOT NULL,
    ORDER_ID    integer NOT NULL,
    OBJECT_TYPE integer NOT NULL
);

-- The view last shown per genealogy and screen; VIEW_ID -2 makes the screens read the settings again.
CREATE TABLE OBJECT_VIEWS_CACHE (
    GENO_KEY         integer NOT NULL,
    VIEW_ID          integer NOT NULL,
    CUSTOMIZE_OBJECT integer NOT NULL
);

-- Genealogies a view could not be extended to, per login (LOGIN_ID of USER_MSTR); cleared after each save.
CREATE TABLE TEMP_VIEW_EXTEND (
    GENO_KEY  integer NOT NULL,
    LOGIN_ID  integer NOT NULL,
    ERROR_MSG varchar
);

-- Users held to a view of a genealogy's screen.
CREATE TABLE OBJECT_GENO_VIEW_LOCK (
    GENO_KEY         integer NOT NULL,
    VIEW_ID          integer NOT NULL,
    CUSTOMIZE_OBJECT integer NOT NULL,
    LOCKED_BY        citext,
    PRIMARY KEY (GENO_KEY, VIEW_ID, CUSTOMIZE_OBJECT)
);

-- Part attributes (the plant-related fields of the part screens) and their value lists.
CREATE TABLE ATTRIBUTE_MASTER (
    ATTRIBUTE_ID    integer PRIMARY KEY,
    ATTRIBUTE_NAME  varchar NOT NULL UNIQUE,
    ATTRIBUTE_LABEL varchar NOT NULL,
    DEFAULT_VALUE   varchar,
    MANDATORY       integer NOT NULL DEFAULT 0,
    DATA_TYPE       integer NOT NULL DEFAULT 1,      -- 1 text, 2 number, 3 date
    LOV_TYPE        integer NOT NULL DEFAULT 0,      -- 1: chosen from a list
    FIELD_SIZE      integer,
    DECIMAL_SIZE    integer,
    VISIBLE         integer NOT NULL DEFAULT 1
);
CREATE TABLE ATTRIBUTE_DATE_LOV (ATTRIBUTE_ID integer NOT NULL, LOV_VALUE date NOT NULL);
CREATE TABLE ATTRIBUTE_NUM_LOV (ATTRIBUTE_ID integer NOT NULL, LOV_VALUE numeric NOT NULL);
CREATE TABLE ATTRIBUTE_TEXT_LOV (ATTRIBUTE_ID integer NOT NULL, LOV_VALUE varchar NOT NULL);

-- Masters of the default-value lookups (the default properties create the ones they share first).
CREATE TABLE IF NOT EXISTS UOM_MSTR (UOM_CODE citext PRIMARY KEY, UOM varchar);
CREATE TABLE IF NOT EXISTS DOC_ORG_MSTR (ID integer PRIMARY KEY, DESCR varchar NOT NULL);
CREATE TABLE IF NOT EXISTS REV_SERIES_DTL_MSTR (
    REV_SERIES_ID   integer NOT NULL,
    INTERNAL_REV_NO integer NOT NULL,
    EXTERNAL_REV_NO varchar NOT NULL,
    PRIMARY KEY (REV_SERIES_ID, INTERNAL_REV_NO)
);
CREATE TABLE CUSTOMER_MSTR (CUSTOMER_CODE citext PRIMARY KEY, NAME varchar NOT NULL);
CREATE TABLE VENDOR_MSTR (VENDOR_CODE citext PRIMARY KEY, VENDOR_NAME varchar NOT NULL);
CREATE TABLE OTHER_UNIT_MSTR (OTHER_UNIT_CODE citext PRIMARY KEY, OTHER_UNIT_NAME varchar NOT NULL);
CREATE TABLE DISCIPLINE_MSTR (DISPLN_CODE citext PRIMARY KEY, DISPLN_NAME varchar NOT NULL);

-- Numbering templates: the number format ({LEAF_LEVEL}, {DISPLN_CODE}, {LOGIN_NAME} and other mapped fields, #### the
-- running number) and the last running number given.
CREATE TABLE NGEN_TEMPLATE_FORMAT (
    TEMPLATE_ID integer PRIMARY KEY,
    FORMAT      varchar NOT NULL,
    LAST_NO     integer NOT NULL DEFAULT 0
);

-- Custom characteristics as the screens show them (the custom properties keep the class links). Created here so
-- that a characteristic carries its editor: DATA_TYPE 0 or 2 number, 1 text, 3 date; LOV_TYPE 1 chosen from
-- CUSTOM_CHAR_LOV.
CREATE TABLE IF NOT EXISTS CUSTOM_CHAR_MSTR (
    CHAR_ID       integer PRIMARY KEY,
    CHAR_NAME     varchar NOT NULL,
    DATA_TYPE     integer NOT NULL DEFAULT 1,
    LOV_TYPE      integer NOT NULL DEFAULT 0,
    FIELD_SIZE    integer NOT NULL DEFAULT 50,
    DECIMAL_SIZE  integer NOT NULL DEFAULT 0,
    DEFAULT_VALUE varchar
);
CREATE TABLE IF NOT EXISTS CUSTOM_CLASS_CHAR_MSTR (
    CLASS_ID     integer NOT NULL,
    CHAR_ID      integer NOT NULL,
    IS_MANDATORY integer NOT NULL DEFAULT 0,
    PRIMARY KEY (CLASS_ID, CHAR_ID)
);
CREATE TABLE IF NOT EXISTS CUSTOM_OBJ_TYPE_CLASS_LINK (
    CLASS_ID          integer NOT NULL,
    OBJ_TYPE_ID       integer NOT NULL,
    OBJ_TYPE          integer NOT NULL,
    FIELD_OBJECT_TYPE integer,
    PRIMARY KEY (OBJ_TYPE_ID, OBJ_TYPE, CLASS_ID)
);
CREATE TABLE IF NOT EXISTS CUSTOM_OBJECT_TYPE_CHAR_LINK (
    CHAR_ID     integer NOT NULL,
    OBJECT_TYPE integer NOT NULL,
    FIELD_NAME  varchar NOT NULL,
    PRIMARY KEY (CHAR_ID, OBJECT_TYPE)
);
CREATE TABLE CUSTOM_CHAR_LOV (CHAR_ID integer NOT NULL, LOV_VALUE varchar NOT NULL);

-- The grids of frmUICustomizationNew: the properties each screen (USER_INTERFACE, a Utilities.UserInterface value)
-- offers, the layouts saved per genealogy and screen, their projects, and their property sets.
CREATE TABLE CUST_UI_PROPERTY (
    PROPERTY_ID           integer PRIMARY KEY,
    USER_INTERFACE        integer NOT NULL,
    PROPERTY_FIELD_NAME   varchar NOT NULL,
    PROPERTY_DISPLAY_NAME varchar NOT NULL,
    DATA_TYPE             varchar NOT NULL DEFAULT 'Text',
    LENGTH                integer,
    PROPERTY_GROUP_NAME   varchar NOT NULL,
    MANDATORY             integer NOT NULL DEFAULT 0,
    DISPLAY_ORDER         integer NOT NULL,
    DEPENDENT_PROPERTY_ID integer,                     -- shown with (and below) this property
    IS_DEFAULT            integer NOT NULL DEFAULT 1   -- in the system layout
);
CREATE TABLE CUST_UI_VIEW (
    CUST_UI_VIEW_ID   integer GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    CUST_UI_VIEW_NAME citext  NOT NULL,
    GENO_KEY          integer NOT NULL,
    USER_INTERFACE    integer NOT NULL,
    OBJECT_TYPE       integer NOT NULL,
    SUB_OBJECT_TYPE   integer NOT NULL DEFAULT -1,
    ACTIVE_VIEW       integer NOT NULL DEFAULT 0,
    CREATED_BY        citext,
    UNIQUE (GENO_KEY, USER_INTERFACE, CUST_UI_VIEW_NAME)
);
CREATE TABLE CUST_UI_VIEW_PROPERTY (
    CUST_UI_VIEW_ID     integer NOT NULL REFERENCES CUST_UI_VIEW (CUST_UI_VIEW_ID) ON DELETE CASCADE,
    PROPERTY_ID         integer NOT NULL,
    MANDATORY           integer NOT NULL DEFAULT 0,
    PROPERTY_GROUP_NAME varchar,
    DISPLAY_ORDER       integer,
    PRIMARY KEY (CUST_UI_VIEW_ID, PROPERTY_ID)
);
CREATE TABLE CUST_UI_VIEW_PROJECT (
    CUST_UI_VIEW_ID integer NOT NULL REFERENCES CUST_UI_VIEW (CUST_UI_VIEW_ID) ON DELETE CASCADE,
    ORDER_ID        integer NOT NULL,
    PRIMARY KEY (CUST_UI_VIEW_ID, ORDER_ID)
);
CREATE TABLE CUST_UI_PROPERTY_SET (
    PROPERTY_SET_ID         integer GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    CUST_UI_VIEW_ID         integer NOT NULL REFERENCES CUST_UI_VIEW (CUST_UI_VIEW_ID) ON DELETE CASCADE,
    GENO_KEY                integer NOT NULL,
    PROPERTY_SET_NAME       citext  NOT NULL,
    IS_DEFAULT_PROPERTY_SET integer NOT NULL DEFAULT 0,
    ACTIVE_PROPERTY_SET     integer NOT NULL DEFAULT 0,
    UNIQUE (CUST_UI_VIEW_ID, PROPERTY_SET_NAME)
);
CREATE TABLE CUST_UI_PROPERTY_SET_DTL (
    PROPERTY_SET_ID integer NOT NULL REFERENCES CUST_UI_PROPERTY_SET (PROPERTY_SET_ID) ON DELETE CASCADE,
    PROPERTY_ID     integer NOT NULL,
    PRIMARY KEY (PROPERTY_SET_ID, PROPERTY_ID)
);

-- The document screens need the level's origin (the customisation reads it with the level's properties).
ALTER TABLE DP_LEVEL_DOC ALTER COLUMN DOC_ORIGIN_CODE SET DEFAULT 2;
UPDATE DP_LEVEL_DOC SET DOC_ORIGIN_CODE = 2 WHERE DOC_ORIGIN_CODE IS NULL;

-- GET_CHILD_GENO_KEYS(g): every genealogy below g (not g itself).
CREATE OR REPLACE FUNCTION GET_CHILD_GENO_KEYS(p_geno_key integer) RETURNS TABLE (GENO_KEY integer) LANGUAGE sql STABLE AS $$
    WITH RECURSIVE C (K) AS (
        SELECT G.GENO_KEY FROM GENEALOGY G WHERE G.PARENT_GENO_KEY = p_geno_key
        UNION ALL
        SELECT G.GENO_KEY FROM GENEALOGY G JOIN C ON G.PARENT_GENO_KEY = C.K)
    SELECT K FROM C
$$;

-- Makes view p_view, with the fields genealogy p_from has in it, the selected view of genealogy p_to's screen.
CREATE OR REPLACE FUNCTION COPY_OBJECT_GENO_VIEW(p_from integer, p_to integer, p_view integer, p_customize_object integer)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF p_from = p_to THEN
        RETURN;
    END IF;
    DELETE FROM OBJECT_GENO_FIELDS F WHERE F.GENO_KEY = p_to AND F.VIEW_ID = p_view AND F.CUSTOMIZE_OBJECT = p_customize_object;
    INSERT INTO OBJECT_GENO_FIELDS (GENO_KEY, GROUP_ID, FIELD_NAME, IS_MANDATORY, DEFAULT_VALUE, IS_CORRESPONDENCE, VIEW_ID,
        IS_SELECTED_VIEW, IS_MODIFIED, DEFAULT_VALUE_INTERNAL, DEFAULT_VALUE_INTERNAL_ID, IS_CUSTOM, SL_NO, DISPLAY, CUSTOMIZE_OBJECT)
    SELECT p_to, F.GROUP_ID, F.FIELD_NAME, F.IS_MANDATORY, F.DEFAULT_VALUE, F.IS_CORRESPONDENCE, F.VIEW_ID, 1, 1,
        F.DEFAULT_VALUE_INTERNAL, F.DEFAULT_VALUE_INTERNAL_ID, F.IS_CUSTOM, F.SL_NO, F.DISPLAY, F.CUSTOMIZE_OBJECT
    FROM OBJECT_GENO_FIELDS F WHERE F.GENO_KEY = p_from AND F.VIEW_ID = p_view AND F.CUSTOMIZE_OBJECT = p_customize_object;
    UPDATE OBJECT_GENO_FIELDS F SET IS_SELECTED_VIEW = CASE WHEN F.VIEW_ID = p_view THEN 1 ELSE 0 END
        WHERE F.GENO_KEY = p_to AND F.CUSTOMIZE_OBJECT = p_customize_object;
    IF NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEW_LINK L WHERE L.GENO_KEY = p_to AND L.VIEW_ID = p_view AND L.CUSTOMIZE_OBJECT = p_customize_object)
       AND NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEWS V WHERE V.VIEW_ID = p_view AND V.IS_BASIC = 0) THEN
        INSERT INTO OBJECT_GENO_VIEW_LINK (GENO_KEY, VIEW_ID, IS_SELECTED_VIEW, CUSTOMIZE_OBJECT) VALUES (p_to, p_view, 1, p_customize_object);
    END IF;
    UPDATE OBJECT_GENO_VIEW_LINK L SET IS_SELECTED_VIEW = CASE WHEN L.VIEW_ID = p_view THEN 1 ELSE 0 END
        WHERE L.GENO_KEY = p_to AND L.CUSTOMIZE_OBJECT = p_customize_object;
END $$;

-- UPDATE_OBJECT_GENO_FIELDS inherit, extend, genealogy, view, login id, screen:
--   inherit 1: the genealogy takes its parent's selected view of the screen (view 1 when the parent has none);
--   extend 1: the genealogy's view is given to every genealogy below it. A document genealogy whose correspondence
--   setting differs is left out and listed in TEMP_VIEW_EXTEND for the login.
CREATE OR REPLACE FUNCTION UPDATE_OBJECT_GENO_FIELDS(p_inherit integer, p_extend integer, p_geno_key integer, p_view integer,
    p_login_id integer, p_customize_object integer) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_parent integer;
    v_view   integer;
    v_child  integer;
    v_corres integer;
BEGIN
    DELETE FROM TEMP_VIEW_EXTEND T WHERE T.LOGIN_ID = p_login_id;
    IF p_inherit = 1 THEN
        SELECT G.PARENT_GENO_KEY INTO v_parent FROM GENEALOGY G WHERE G.GENO_KEY = p_geno_key;
        SELECT L.VIEW_ID INTO v_view FROM OBJECT_GENO_VIEW_LINK L
            WHERE L.GENO_KEY = v_parent AND L.CUSTOMIZE_OBJECT = p_customize_object AND L.IS_SELECTED_VIEW = 1 LIMIT 1;
        PERFORM COPY_OBJECT_GENO_VIEW(v_parent, p_geno_key, COALESCE(v_view, 1), p_customize_object);
    END IF;
    IF p_extend = 1 THEN
        SELECT COALESCE(D.GENO_CORRES, 0) INTO v_corres FROM DP_LEVEL_DOC D WHERE D.GENO_KEY = p_geno_key;
        FOR v_child IN SELECT C.GENO_KEY FROM GET_CHILD_GENO_KEYS(p_geno_key) C LOOP
            IF v_corres IS NOT NULL AND COALESCE((SELECT D.GENO_CORRES FROM DP_LEVEL_DOC D WHERE D.GENO_KEY = v_child), 0) <> v_corres THEN
                INSERT INTO TEMP_VIEW_EXTEND (GENO_KEY, LOGIN_ID, ERROR_MSG)
                    VALUES (v_child, p_login_id, 'The correspondence setting differs from the genealogy above it.');
            ELSE
                PERFORM COPY_OBJECT_GENO_VIEW(p_geno_key, v_child, p_view, p_customize_object);
            END IF;
        END LOOP;
    END IF;
END $$;

-- UPDATE_OBJECT_GENO_FIELDS_DEFAULT inherit, extend, level code, genealogy, view, login id, screen: as
-- UPDATE_OBJECT_GENO_FIELDS, and then the genealogy's view is given to every genealogy of the module with the same
-- level code (documents: with the same correspondence setting).
CREATE OR REPLACE FUNCTION UPDATE_OBJECT_GENO_FIELDS_DEFAULT(p_inherit integer, p_extend integer, p_level_code text,
    p_geno_key integer, p_view integer, p_login_id integer, p_customize_object integer) RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_view  integer := p_view;
    v_other integer;
BEGIN
    PERFORM UPDATE_OBJECT_GENO_FIELDS(p_inherit, p_extend, p_geno_key, p_view, p_login_id, p_customize_object);
    IF p_inherit = 1 THEN
        SELECT L.VIEW_ID INTO v_view FROM OBJECT_GENO_VIEW_LINK L
            WHERE L.GENO_KEY = p_geno_key AND L.CUSTOMIZE_OBJECT = p_customize_object AND L.IS_SELECTED_VIEW = 1 LIMIT 1;
        v_view := COALESCE(v_view, 1);
    END IF;
    FOR v_other IN
        SELECT G.GENO_KEY FROM GENEALOGY G JOIN GENEALOGY G1 ON G1.GENO_KEY = p_geno_key
        LEFT JOIN DP_LEVEL_DOC D ON D.GENO_KEY = G.GENO_KEY LEFT JOIN DP_LEVEL_DOC D1 ON D1.GENO_KEY = G1.GENO_KEY
        WHERE G.LEVEL_CODE = p_level_code AND G.OBJECT = G1.OBJECT AND G.GENO_KEY <> p_geno_key
          AND COALESCE(D.GENO_CORRES, 0) = COALESCE(D1.GENO_CORRES, 0)
    LOOP
        PERFORM COPY_OBJECT_GENO_VIEW(p_geno_key, v_other, v_view, p_customize_object);
    END LOOP;
END $$;

-- GET_CUSTOM_CHAR_DETAILS genealogy, object, login: the custom characteristics of the classes linked to the
-- genealogy, as the screens show them.
CREATE OR REPLACE FUNCTION GET_CUSTOM_CHAR_DETAILS(p_geno_key integer, p_object integer, p_login_name text)
RETURNS TABLE (FIELD_NAME varchar, CHAR_NAME varchar, DEFAULT_VALUE varchar, IS_MANDATORY integer, DATA_TYPE integer,
    LOV_TYPE integer, FIELD_SIZE integer, DECIMAL_SIZE integer, CHAR_ID integer) LANGUAGE sql STABLE AS $$
    SELECT COT.FIELD_NAME, CCM.CHAR_NAME, CCM.DEFAULT_VALUE, CCCM.IS_MANDATORY, CCM.DATA_TYPE, CCM.LOV_TYPE, CCM.FIELD_SIZE,
           CCM.DECIMAL_SIZE, CCM.CHAR_ID
    FROM CUSTOM_OBJ_TYPE_CLASS_LINK COCL
    JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCCM.CLASS_ID = COCL.CLASS_ID
    JOIN CUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID = CCCM.CHAR_ID
    JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.CHAR_ID = CCM.CHAR_ID AND COT.OBJECT_TYPE = COCL.FIELD_OBJECT_TYPE
    WHERE COCL.OBJ_TYPE_ID = p_geno_key AND COCL.OBJ_TYPE = p_object
    ORDER BY COT.FIELD_NAME
$$;

-- Seed: groups, fields, views.
INSERT INTO OBJECT_GENO_GROUP (GROUP_ID, GROUP_DESCRIPTION, CUSTOMIZE_GROUP, IS_BASIC) VALUES
    (1, 'Document Details', 1, 0), (2, 'Revision Details', 1, 0), (3, 'Correspondence Details', 1, 0), (4, 'Custom Details', 1, 0),
    (5, 'Part Details', 2, 0), (6, 'Plant Related Data', 2, 0), (7, 'Custom Details', 2, 0),
    (8, 'Task Details', 3, 0), (9, 'Custom Details', 3, 0), (10, 'Drawing Data', 1, 1);

INSERT INTO OBJECT_FIELD_MSTR (CUSTOMIZE_OBJECT, FIELD_NAME, FIELD_DESCRIPTION, IS_MANDATORY, IS_CORRESPONDENCE, GROUP_ID, DATA_TYPE)
SELECT O.CO, F.* FROM (VALUES (0), (1)) AS O (CO), (VALUES
    ('GENEALOGY_STRING', 'Genealogy', 1, 0, 1, 0), ('DOC_NO', 'Document number', 1, 0, 1, 4),
    ('DOC_DESCRIPTION', 'Description', 1, 0, 1, 0), ('ORDER_ID', 'Project', 0, 0, 1, 0),
    ('DOC_ORG_DESC', 'Origin type', 0, 0, 1, 4), ('ORIGIN_NAME', 'Origin name', 0, 0, 1, 4),
    ('APR_REQ_DESC', 'Approval requirement', 0, 0, 1, 4), ('CLIENT_DOC_NO', 'Client document number', 0, 0, 1, 4),
    ('VENDOR_DOC_NO', 'Vendor document number', 0, 0, 1, 4), ('DOC_GENEALOGY_STRING', 'Reference genealogy', 0, 0, 1, 4),
    ('ACTIVITY_ID', 'Activity', 0, 0, 1, 0), ('SUB_ACTIVITY_ID', 'Sub activity', 0, 0, 1, 0),
    ('SHEET_SIZE', 'Sheet size', 0, 0, 1, 3), ('SHEET_NO', 'Sheet number', 0, 0, 1, 1),
    ('NO_OF_SHEETS', 'Number of sheets', 0, 0, 1, 1), ('TARGET_DATE', 'Target date', 0, 0, 1, 2),
    ('REV_NO_VALUE', 'Revision', 0, 0, 2, 3), ('LCS_STATUS_CODE', 'Life cycle status', 0, 0, 2, 0),
    ('MAIL_DIRECTION', 'Mail direction', 0, 1, 3, 3), ('LETTER_DATE', 'Letter date', 0, 1, 3, 2),
    ('CORRESPONDENCE_REF_NO', 'Correspondence reference', 0, 1, 3, 0)) AS F (N, D, M, C, G, T);
INSERT INTO OBJECT_FIELD_MSTR (CUSTOMIZE_OBJECT, FIELD_NAME, FIELD_DESCRIPTION, IS_MANDATORY, GROUP_ID, DATA_TYPE)
SELECT O.CO, F.* FROM (VALUES (2), (3)) AS O (CO), (VALUES
    ('GENO_KEY', 'Genealogy', 1, 5, 0), ('PART_NO', 'Part number', 1, 5, 0), ('PART_DESC', 'Description', 1, 5, 0),
    ('PART_LONG_DESC', 'Long description', 0, 5, 0), ('PART_TYPE_CODE', 'Part type', 0, 5, 0),
    ('UOM', 'Unit of measure', 0, 5, 4), ('PART_GENEALOGY_STRING', 'Parent part genealogy', 0, 5, 4),
    ('IS_DESIGN_DRIVEN', 'Design driven', 0, 5, 3), ('COST', 'Cost', 0, 6, 1), ('VALID_FROM', 'Valid from', 0, 6, 2)) AS F (N, D, M, G, T);
INSERT INTO OBJECT_FIELD_MSTR (CUSTOMIZE_OBJECT, FIELD_NAME, FIELD_DESCRIPTION, IS_MANDATORY, GROUP_ID, DATA_TYPE, DEFAULT_DISPLAY)
SELECT O.CO, F.* FROM (VALUES (4), (5)) AS O (CO), (VALUES
    ('TASK_NAME', 'Task name', 1, 8, 0, 1), ('TASK_CODE', 'Task code', 1, 8, 0, 1), ('TASK_GENEALOGY_STRING', 'Genealogy', 1, 8, 0, 1),
    ('PRIORITY', 'Priority', 0, 8, 0, 1), ('STATUS', 'Status', 0, 8, 0, 1), ('PERCENT_COMPLETED', 'Percentage of completion', 0, 8, 1, 1),
    ('BUDGETED_DURATION', 'Budgeted duration', 0, 8, 1, 0), ('BUDGETED_COST', 'Budgeted cost', 0, 8, 1, 0),
    ('IS_MILESTONE', 'Milestone task', 0, 8, 3, 0)) AS F (N, D, M, G, T, S);

INSERT INTO OBJECT_GENO_VIEWS (VIEW_ID, VIEW_NAME, IS_BASIC, CUSTOMIZE_VIEW) VALUES
    (1, 'Document- Default', 0, 0), (2, 'Correspondence- Default', 0, 0), (5, 'Document- Basic', 0, 0),
    (3, 'Engineering View', 1, 0), (4, 'Quality View', 1, 0),
    (11, 'Part- Default', 0, 2), (12, 'Part- Basic', 0, 2), (14, 'Part- Detailed', 0, 2), (13, 'Part Standard View', 1, 2),
    (21, 'Task- Default', 0, 3), (23, 'Task- Detailed', 0, 3), (22, 'Task Planning View', 1, 3);

-- Engineering (ENG) uses the Engineering View on both document screens, with the sheet fields in the users' group
-- Drawing Data and the client and vendor numbers hidden; Mechanical (MEC) uses the Part Standard View and Design
-- (DES) the Task Planning View. Quality (QA, correspondence) uses the Quality View on its details screen.
INSERT INTO OBJECT_GENO_FIELDS (GENO_KEY, GROUP_ID, FIELD_NAME, IS_MANDATORY, DEFAULT_VALUE, IS_CORRESPONDENCE, VIEW_ID,
    IS_SELECTED_VIEW, IS_MODIFIED, DEFAULT_VALUE_INTERNAL, DEFAULT_VALUE_INTERNAL_ID, IS_CUSTOM, SL_NO, DISPLAY, CUSTOMIZE_OBJECT)
SELECT V.GENO_KEY, CASE WHEN F.FIELD_NAME IN ('SHEET_SIZE', 'SHEET_NO', 'NO_OF_SHEETS') AND V.VIEW_ID = 3 THEN 10 ELSE F.GROUP_ID END,
    F.FIELD_NAME, F.IS_MANDATORY, '', F.IS_CORRESPONDENCE, V.VIEW_ID, 1, 0, '', 0, 0,
    row_number() OVER (PARTITION BY V.GENO_KEY, F.CUSTOMIZE_OBJECT ORDER BY F.GROUP_ID, F.FIELD_NAME),
    CASE WHEN F.FIELD_NAME IN ('CLIENT_DOC_NO', 'VENDOR_DOC_NO', 'BUDGETED_COST') THEN 0 ELSE 1 END, F.CUSTOMIZE_OBJECT
FROM OBJECT_FIELD_MSTR F JOIN (VALUES (10, 3, 0), (10, 3, 1), (13, 4, 1), (30, 13, 2), (30, 13, 3), (20, 22, 4))
    AS V (GENO_KEY, VIEW_ID, CO) ON F.CUSTOMIZE_OBJECT = V.CO
WHERE F.IS_CORRESPONDENCE = 0 OR V.GENO_KEY = 13;
INSERT INTO OBJECT_GENO_VIEW_LINK (GENO_KEY, VIEW_ID, IS_SELECTED_VIEW, CUSTOMIZE_OBJECT) VALUES
    (10, 3, 1, 0), (10, 3, 1, 1), (13, 4, 1, 1), (30, 13, 1, 2), (30, 13, 1, 3), (20, 22, 1, 4);
-- admin's own layout of the Engineering details screen keeps the sheet number in Drawing Data too.
INSERT INTO OBJECT_GENO_FIELDS_PERSONALIZE (GENO_KEY, GROUP_ID, FIELD_NAME, VIEW_ID, IS_SELECTED_VIEW, SL_NO, DISPLAY, LOGIN_NAME, CUSTOMIZE_OBJECT)
    VALUES (10, 10, 'SHEET_NO', 3, 1, 1, 1, 'admin', 1);

INSERT INTO ATTRIBUTE_MASTER (ATTRIBUTE_ID, ATTRIBUTE_NAME, ATTRIBUTE_LABEL, DEFAULT_VALUE, MANDATORY, DATA_TYPE, LOV_TYPE, FIELD_SIZE, DECIMAL_SIZE) VALUES
    (1, 'MATERIAL', 'Material', '', 0, 1, 0, 30, 0), (2, 'WEIGHT', 'Weight', '', 1, 2, 0, 8, 2);
INSERT INTO ATTRIBUTE_TEXT_LOV (ATTRIBUTE_ID, LOV_VALUE) VALUES (1, 'Steel'), (1, 'Copper');

INSERT INTO DOC_ORG_MSTR (ID, DESCR) VALUES (1, 'Received'), (2, 'In-house'), (3, 'Vendor'), (4, 'Other unit') ON CONFLICT DO NOTHING;
INSERT INTO UOM_MSTR (UOM_CODE, UOM) VALUES ('EA', 'Each'), ('KG', 'Kilogram') ON CONFLICT DO NOTHING;
INSERT INTO REV_SERIES_DTL_MSTR (REV_SERIES_ID, INTERNAL_REV_NO, EXTERNAL_REV_NO) VALUES
    (1, 0, 'A'), (1, 1, 'B'), (1, 2, 'C'), (2, 0, '0'), (2, 1, '1'), (3, 0, '01'), (3, 1, '02') ON CONFLICT DO NOTHING;
INSERT INTO CUSTOMER_MSTR (CUSTOMER_CODE, NAME) VALUES ('C100', 'North Sea Energy'), ('C200', 'Delta Chemicals');
INSERT INTO VENDOR_MSTR (VENDOR_CODE, VENDOR_NAME) VALUES ('V10', 'Pump Works'), ('V20', 'Valve Makers');
INSERT INTO OTHER_UNIT_MSTR (OTHER_UNIT_CODE, OTHER_UNIT_NAME) VALUES ('U1', 'Site office'), ('U2', 'Head office');
INSERT INTO DISCIPLINE_MSTR (DISPLN_CODE, DISPLN_NAME) VALUES ('ADM', 'Administration'), ('ENG', 'Engineering'), ('PIP', 'Piping');
INSERT INTO NGEN_TEMPLATE_FORMAT (TEMPLATE_ID, FORMAT) VALUES (1, 'DOC-{LEAF_LEVEL}-####'), (2, '{DISPLN_CODE}-{LEAF_LEVEL}-###'),
    (3, 'COR-####'), (4, 'PRT-#####'), (5, 'PRJ-###');
INSERT INTO ORDER_MASTER (ORDER_NO, ORDER_DESCRIPTION, GENO_KEY)
    SELECT * FROM (VALUES ('P-1001', 'Refinery upgrade', 41), ('P-1002', 'Pipeline extension', 41)) AS P (N, D, G)
    WHERE NOT EXISTS (SELECT 1 FROM ORDER_MASTER);

-- frmUICustomizationNew: properties of the project (1, 2), structure (3, 4) and document (5, 6) screens.
INSERT INTO CUST_UI_PROPERTY (PROPERTY_ID, USER_INTERFACE, PROPERTY_FIELD_NAME, PROPERTY_DISPLAY_NAME, DATA_TYPE, LENGTH,
    PROPERTY_GROUP_NAME, MANDATORY, DISPLAY_ORDER, DEPENDENT_PROPERTY_ID, IS_DEFAULT)
SELECT U.UI * 100 + P.N, U.UI, P.F, P.D, P.T, P.L, P.G, P.M, P.N, CASE WHEN P.DEP > 0 THEN U.UI * 100 + P.DEP END, P.S
FROM (VALUES (1, 'P'), (2, 'P'), (3, 'S'), (4, 'S'), (5, 'D'), (6, 'D')) AS U (UI, K), (VALUES
    ('P', 1, 'ORDER_NO', 'Project number', 'Text', 30, 'General', 1, 0, 1), ('P', 2, 'ORDER_DESCRIPTION', 'Description', 'Text', 255, 'General', 1, 0, 1),
    ('P', 3, 'CUSTOMER_CODE', 'Client', 'Text', 30, 'General', 0, 0, 1), ('P', 4, 'START_DATE', 'Start date', 'Date', NULL, 'Schedule', 0, 0, 1),
    ('P', 5, 'END_DATE', 'End date', 'Date', NULL, 'Schedule', 0, 0, 0), ('P', 6, 'MANAGER', 'Project manager', 'Text', 100, 'General', 0, 0, 0),
    ('S', 1, 'NODE_CODE', 'Code', 'Text', 30, 'General', 1, 0, 1), ('S', 2, 'NODE_DESC', 'Description', 'Text', 255, 'General', 1, 0, 1),
    ('S', 3, 'OWNER', 'Owner', 'Text', 100, 'General', 0, 0, 1), ('S', 4, 'WEIGHT', 'Weight', 'Number', 10, 'Technical', 0, 0, 0),
    ('D', 1, 'DOC_NO', 'Document number', 'Text', 100, 'General', 1, 0, 1), ('D', 2, 'DOC_TITLE', 'Title', 'Text', 255, 'General', 1, 0, 1),
    ('D', 3, 'REVISION_NO', 'Revision', 'Text', 20, 'General', 0, 0, 1), ('D', 4, 'ORIGINATOR', 'Originator', 'Text', 100, 'Origin', 0, 0, 1),
    ('D', 5, 'ORIGINATOR_CODE', 'Originator code', 'Text', 30, 'Origin', 0, 4, 1), ('D', 6, 'SHEET_SIZE', 'Sheet size', 'Text', 10, 'Drawing', 0, 0, 0),
    ('D', 7, 'TARGET_DATE', 'Target date', 'Date', NULL, 'Schedule', 0, 0, 0)) AS P (K, N, F, D, T, L, G, M, DEP, S)
WHERE P.K = U.K;
INSERT INTO CUST_UI_VIEW (CUST_UI_VIEW_ID, CUST_UI_VIEW_NAME, GENO_KEY, USER_INTERFACE, OBJECT_TYPE, ACTIVE_VIEW, CREATED_BY) VALUES
    (1, 'Drawing register', 11, 5, 2, 1, 'admin');
SELECT setval(pg_get_serial_sequence('cust_ui_view', 'cust_ui_view_id'), 1);
INSERT INTO CUST_UI_VIEW_PROPERTY (CUST_UI_VIEW_ID, PROPERTY_ID, MANDATORY, PROPERTY_GROUP_NAME, DISPLAY_ORDER)
    SELECT 1, PROPERTY_ID, MANDATORY, PROPERTY_GROUP_NAME, DISPLAY_ORDER FROM CUST_UI_PROPERTY WHERE USER_INTERFACE = 5 AND PROPERTY_ID <> 503;
INSERT INTO CUST_UI_PROPERTY_SET (PROPERTY_SET_ID, CUST_UI_VIEW_ID, GENO_KEY, PROPERTY_SET_NAME, IS_DEFAULT_PROPERTY_SET, ACTIVE_PROPERTY_SET)
    VALUES (1, 1, 11, 'Main set', 1, 1);
SELECT setval(pg_get_serial_sequence('cust_ui_property_set', 'property_set_id'), 1);
INSERT INTO CUST_UI_PROPERTY_SET_DTL (PROPERTY_SET_ID, PROPERTY_ID) VALUES (1, 501), (1, 502);
