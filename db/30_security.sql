-- Custom properties of genealogy levels (classes of characteristics) and level security: the rights catalogue,
-- the assign-security right, the genealogy path function and seed rows.

-- Custom properties: a class groups characteristics; a class is linked to a genealogy node (OBJ_TYPE_ID = GENO_KEY)
-- of an object type (OBJ_TYPE). A characteristic appears in at most one class linked to a node.
CREATE TABLE IF NOT EXISTS CUSTOM_CLASS_MSTR (
    CLASS_ID   integer PRIMARY KEY,
    CLASS_NAME varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS CUSTOM_CHAR_MSTR (
    CHAR_ID   integer PRIMARY KEY,
    CHAR_NAME varchar NOT NULL
);
CREATE TABLE IF NOT EXISTS CUSTOM_CLASS_CHAR_MSTR (
    CLASS_ID     integer NOT NULL,
    CHAR_ID      integer NOT NULL,
    IS_MANDATORY integer NOT NULL DEFAULT 0,
    PRIMARY KEY (CLASS_ID, CHAR_ID)
);
CREATE TABLE IF NOT EXISTS CUSTOM_OBJ_TYPE_CLASS_LINK (
    CLASS_ID          integer NOT NULL,
    OBJ_TYPE_ID       integer NOT NULL,   -- GENO_KEY
    OBJ_TYPE          integer NOT NULL,   -- object: 0 Document, 1 Task, 2 Part, 5 Project
    FIELD_OBJECT_TYPE integer,            -- CUSTOM_OBJECT_TYPE_CHAR_LINK.OBJECT_TYPE of its fields
    PRIMARY KEY (OBJ_TYPE_ID, OBJ_TYPE, CLASS_ID)
);
-- The UI field (OBJECT_GENO_FIELDS.FIELD_NAME) that shows a characteristic on the screens of an object type.
CREATE TABLE IF NOT EXISTS CUSTOM_OBJECT_TYPE_CHAR_LINK (
    CHAR_ID     integer NOT NULL,
    OBJECT_TYPE integer NOT NULL,
    FIELD_NAME  varchar NOT NULL,
    PRIMARY KEY (CHAR_ID, OBJECT_TYPE)
);
-- Characteristic values stored on objects (a document of a node ...); blank rows hold no value yet.
CREATE TABLE IF NOT EXISTS CUSTOM_OBJ_CHAR_VALUE (
    OBJECT_TYPE integer NOT NULL,
    OBJECT_ID   integer NOT NULL,
    GENO_KEY    integer NOT NULL,
    CHAR_ID     integer NOT NULL,
    CHAR_VALUE  varchar,
    PRIMARY KEY (OBJECT_TYPE, OBJECT_ID, CHAR_ID)
);
-- Mail mapping: the characteristics an object type's mails can use; MAIL_FIELD is set once one is configured.
CREATE TABLE IF NOT EXISTS CUSTOM_CHAR_MAIL_MAPPING (
    OBJECT_TYPE integer NOT NULL,
    CHAR_ID     integer NOT NULL,
    MAIL_FIELD  varchar,
    PRIMARY KEY (OBJECT_TYPE, CHAR_ID)
);
-- The field layout of the screens is kept by the UI customisation; only what unlinking a class deletes is needed here.
CREATE TABLE IF NOT EXISTS OBJECT_GENO_FIELDS (
    GENO_KEY   integer NOT NULL,
    FIELD_NAME varchar NOT NULL
);

-- DELETE_CLASS_FROM_OBJECTS geno key, object, class: unlinks the class from the node.
CREATE OR REPLACE FUNCTION DELETE_CLASS_FROM_OBJECTS(p_geno_key integer, p_object integer, p_class_id integer)
RETURNS void LANGUAGE sql AS $$
    DELETE FROM CUSTOM_OBJ_TYPE_CLASS_LINK L WHERE L.OBJ_TYPE_ID = p_geno_key AND L.OBJ_TYPE = p_object AND L.CLASS_ID = p_class_id
$$;

-- GENEALOGY_LEVELS 'PARENTS'|'CHILDREN', geno key, object: the node with its ancestors (root first) or with its
-- descendants (the node first). The key alone names the node; the caller's object is not checked against it.
CREATE OR REPLACE FUNCTION GENEALOGY_LEVELS(p_direction text, p_geno_key integer, p_object integer)
RETURNS TABLE (GENO_KEY integer, PARENT_GENO_KEY integer, LEVEL_NUMBER integer, LEVEL_CODE varchar, LEVEL_DESCRIPTION varchar)
LANGUAGE sql STABLE AS $$
    WITH RECURSIVE N AS (
        SELECT G.GENO_KEY, G.PARENT_GENO_KEY, 0 AS DEPTH FROM GENEALOGY G WHERE G.GENO_KEY = p_geno_key
        UNION ALL
        SELECT G.GENO_KEY, G.PARENT_GENO_KEY, N.DEPTH + 1 FROM GENEALOGY G JOIN N
            ON (upper(p_direction) = 'PARENTS' AND G.GENO_KEY = N.PARENT_GENO_KEY)
            OR (upper(p_direction) = 'CHILDREN' AND G.PARENT_GENO_KEY = N.GENO_KEY)
    )
    SELECT G.GENO_KEY, G.PARENT_GENO_KEY, G.LEVEL_NUMBER, G.LEVEL_CODE::varchar, G.LEVEL_DESCRIPTION
    FROM N JOIN GENEALOGY G ON G.GENO_KEY = N.GENO_KEY
    ORDER BY CASE WHEN upper(p_direction) = 'PARENTS' THEN -N.DEPTH ELSE N.DEPTH END, G.LEVEL_CODE
$$;

-- The right to assign security on a node (frmBulkAssignSecurity's OK and Apply for non-administrators).
ALTER TABLE SEC_GENEALOGY_USER ADD COLUMN IF NOT EXISTS CAN_ASSIGN_SECURITY integer;
ALTER TABLE SEC_GENEALOGY_USER_GRP ADD COLUMN IF NOT EXISTS CAN_ASSIGN_SECURITY integer;

-- The rights catalogue that frmRightsList lists per object type: FIELD_NAME is the right column of the SEC_* tables.
-- FILTER_STATUS 1: a view right that follows CAN_VIEW_WORK_IN_PROGRESS where the network drive is enabled.
-- Obsolete and the work-in-progress view rights are document rights.
CREATE TABLE SEC_RIGHTS_MSTR (
    OBJECT_TYPE   integer NOT NULL,
    FIELD_NAME    varchar NOT NULL,
    FIELD_DESC    varchar NOT NULL,
    FILTER_STATUS integer NOT NULL DEFAULT 0,
    DISPLAY_ORDER integer NOT NULL,
    PRIMARY KEY (OBJECT_TYPE, FIELD_NAME)
);
INSERT INTO SEC_RIGHTS_MSTR (OBJECT_TYPE, FIELD_NAME, FIELD_DESC, FILTER_STATUS, DISPLAY_ORDER)
SELECT O.OBJECT_TYPE, R.FIELD_NAME, R.FIELD_DESC, R.FILTER_STATUS, R.DISPLAY_ORDER
FROM (VALUES (0), (1), (2), (5)) AS O (OBJECT_TYPE)
JOIN (VALUES
    ('CAN_VIEW', 'View', 0, 1, NULL),
    ('CAN_ADD', 'Add', 0, 2, NULL),
    ('CAN_EDIT', 'Edit', 0, 3, NULL),
    ('CAN_DELETE', 'Delete', 0, 4, NULL),
    ('CAN_OBSOLETE', 'Obsolete', 0, 5, 0),
    ('CAN_MANAGE', 'Manage list of values', 0, 6, NULL),
    ('CAN_ASSIGN_SECURITY', 'Assign security', 0, 7, NULL),
    ('CAN_VIEW_WORK_IN_PROGRESS', 'View work in progress', 0, 8, 0),
    ('CAN_VIEW_TRANSMITTAL_RELEASED', 'View transmittal released', 1, 9, 0),
    ('CAN_VIEW_WORKFLOW_COMPLETED', 'View workflow completed', 1, 10, 0)
) AS R (FIELD_NAME, FIELD_DESC, FILTER_STATUS, DISPLAY_ORDER, ONLY_OBJECT)
    ON R.ONLY_OBJECT IS NULL OR R.ONLY_OBJECT = O.OBJECT_TYPE;

-- Custom property seed: three classes; Dimensions (values stored) and Approval (used by a mail) are linked to Procedures.
INSERT INTO CUSTOM_CLASS_MSTR (CLASS_ID, CLASS_NAME) VALUES (1, 'Dimensions'), (2, 'Vendor Details'), (3, 'Approval')
    ON CONFLICT DO NOTHING;
INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, CHAR_NAME) VALUES (1, 'Length'), (2, 'Width'), (3, 'Vendor'), (4, 'Country'), (5, 'Approver')
    ON CONFLICT DO NOTHING;
INSERT INTO CUSTOM_CLASS_CHAR_MSTR (CLASS_ID, CHAR_ID) VALUES (1, 1), (1, 2), (2, 3), (2, 4), (3, 5) ON CONFLICT DO NOTHING;
INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, OBJECT_TYPE, FIELD_NAME)
SELECT C.CHAR_ID, O.OBJECT_TYPE, 'CUSTOM_CHAR_' || C.CHAR_ID FROM CUSTOM_CHAR_MSTR C, (VALUES (0), (1), (2), (5)) AS O (OBJECT_TYPE)
    ON CONFLICT DO NOTHING;
INSERT INTO CUSTOM_OBJ_TYPE_CLASS_LINK (CLASS_ID, OBJ_TYPE_ID, OBJ_TYPE, FIELD_OBJECT_TYPE) VALUES (1, 14, 0, 0), (3, 14, 0, 0)
    ON CONFLICT DO NOTHING;
INSERT INTO CUSTOM_OBJ_CHAR_VALUE (OBJECT_TYPE, OBJECT_ID, GENO_KEY, CHAR_ID, CHAR_VALUE) VALUES (0, 2, 14, 1, '841 mm')
    ON CONFLICT DO NOTHING;
INSERT INTO CUSTOM_CHAR_MAIL_MAPPING (OBJECT_TYPE, CHAR_ID, MAIL_FIELD) VALUES (0, 1, NULL), (0, 2, NULL), (0, 5, 'APPROVER')
    ON CONFLICT DO NOTHING;
