-- LevelManager seed data: levels, list-of-values trees, view settings, server, system configuration, users and groups, a usage row.

-- Objects: 0 Document, 1 Task/WBS, 2 Part, 5 Project/Order, 116 Storages (opened only by the test screen).

-- Levels (LEVEL_FIELD_NAME comes from its default). Document level 3 holds no values, so it can be removed.
INSERT INTO LEVEL_MASTER (OBJECT, LEVEL_NUMBER, LEVEL_NAME, REMARKS) VALUES
    (0, 0, 'Discipline',    'Engineering discipline'),
    (0, 1, 'Document Type', 'Kind of document'),
    (0, 2, 'Sub Type',      ''),
    (1, 0, 'Phase',         'Project phase'),
    (1, 1, 'Activity',      ''),
    (2, 0, 'Category',      'Part category'),
    (2, 1, 'Sub Category',  ''),
    (5, 0, 'Region',        'Sales region'),
    (5, 1, 'Project Type',  ''),
    (116, 0, 'Location',    'Storage location');

-- Roots (LEVEL_NUMBER -1) and values. Path columns are filled below from codes and descriptions.
INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION) VALUES
    (1,  NULL, 0, -1, 'Documents',       'Documents'),
    (2,  NULL, 1, -1, 'Task',            'Task'),
    (3,  NULL, 2, -1, 'Part',            'Part'),
    (4,  NULL, 5, -1, 'Enquiry/Project', 'Enquiry/Project'),
    (5,  NULL, 116, -1, 'Storages',      'Storages'),
    (10, 1,    0,  0, 'ENG', 'Engineering'),
    (11, 10,   0,  1, 'DRW', 'Drawings'),          -- in use: DOC_INFO row below
    (12, 10,   0,  1, 'SPC', 'Specifications'),
    (13, 1,    0,  0, 'QA',  'Quality'),
    (14, 13,   0,  1, 'PRC', 'Procedures'),
    (20, 2,    1,  0, 'DES', 'Design'),
    (21, 20,   1,  1, 'BD',  'Basic Design'),
    (22, 2,    1,  0, 'CON', 'Construction'),
    (30, 3,    2,  0, 'MEC', 'Mechanical'),
    (31, 30,   2,  1, 'PMP', 'Pumps'),
    (32, 30,   2,  1, 'VLV', 'Valves'),
    (33, 3,    2,  0, 'ELE', 'Electrical'),
    (40, 4,    5,  0, 'EU',  'Europe'),
    (41, 40,   5,  1, 'EPC', 'EPC Projects'),
    (42, 4,    5,  0, 'AS',  'Asia'),
    (50, 5,  116,  0, 'WH1', 'Main Warehouse');
SELECT setval(pg_get_serial_sequence('genealogy', 'geno_key'), (SELECT max(GENO_KEY) FROM GENEALOGY));

-- Genealogy view style per object: 2 = code (description).
INSERT INTO GENEALOGY_VIEW_SETTINGS (OBJECT, VIEW_TYPE) VALUES (0, 2), (1, 2), (2, 2), (5, 2), (116, 2);

-- Paths as the client builds them: the root label, then " --> " and the value in each style.
WITH RECURSIVE P AS (
    SELECT G.GENO_KEY, G.LEVEL_CODE::text AS C, G.LEVEL_DESCRIPTION::text AS D,
           G.LEVEL_CODE::text AS CD, G.LEVEL_DESCRIPTION::text AS DC
    FROM GENEALOGY G WHERE G.PARENT_GENO_KEY IS NULL
    UNION ALL
    SELECT G.GENO_KEY, P.C || ' --> ' || G.LEVEL_CODE, P.D || ' --> ' || G.LEVEL_DESCRIPTION,
           P.CD || ' --> ' || G.LEVEL_CODE || ' (' || G.LEVEL_DESCRIPTION || ')',
           P.DC || ' --> ' || G.LEVEL_DESCRIPTION || ' (' || G.LEVEL_CODE || ')'
    FROM GENEALOGY G JOIN P ON G.PARENT_GENO_KEY = P.GENO_KEY
)
UPDATE GENEALOGY G
SET GEN_STR_DISP_STYLE_CODE = P.C, GEN_STR_DISP_STYLE_DESCR = P.D,
    GEN_STR_DISP_STYLE_CODE_DESCR = P.CD, GEN_STR_DISP_STYLE_DESCR_CODE = P.DC,
    GENEALOGY_STRING = CASE S.VIEW_TYPE WHEN 0 THEN P.C WHEN 1 THEN P.D WHEN 3 THEN P.DC ELSE P.CD END,
    LEVEL_CODE_DESC = CASE WHEN G.LEVEL_NUMBER = -1 THEN G.LEVEL_CODE ELSE G.LEVEL_CODE || ' (' || G.LEVEL_DESCRIPTION || ')' END,
    LEVEL_DESC_CODE = CASE WHEN G.LEVEL_NUMBER = -1 THEN G.LEVEL_CODE ELSE G.LEVEL_DESCRIPTION || ' (' || G.LEVEL_CODE || ')' END,
    LVL_CODE_DISP_STRING = CASE WHEN G.LEVEL_NUMBER = -1 THEN G.LEVEL_CODE ELSE CASE S.VIEW_TYPE
        WHEN 0 THEN G.LEVEL_CODE WHEN 1 THEN G.LEVEL_DESCRIPTION
        WHEN 3 THEN G.LEVEL_DESCRIPTION || ' (' || G.LEVEL_CODE || ')'
        ELSE G.LEVEL_CODE || ' (' || G.LEVEL_DESCRIPTION || ')' END END,
    IS_TASK_GENEALOGY = CASE WHEN G.OBJECT = 1 AND G.LEVEL_NUMBER >= 0 THEN 1 ELSE 0 END
FROM P, GENEALOGY_VIEW_SETTINGS S
WHERE G.GENO_KEY = P.GENO_KEY AND S.OBJECT = G.OBJECT;

-- Server (LOGIN_URL = WebApiUrl of App.config) and the single configuration row (parts integrated).
INSERT INTO SERVER_MST (SERVER_ID, SERVER_NAME, LOGIN_URL, WRENCH_DRIVE_LETTER) VALUES (1, 'Local server', 'http://localhost:5000/', NULL);
INSERT INTO SYS_CONFIG (CONFIG_ID, CALENDAR_ID, INTEGRATE_PART) VALUES (1, 1, 1);

-- Users: admin (LOGIN_ID 1) is an administrator (group 1); user1 (LOGIN_ID 2) is a plain user (group 2).
INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC) VALUES (1, 'Administrators'), (2, 'Users');
INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, DISPLN_CODE) VALUES ('admin', 'Administrator', 'ADM'), ('user1', 'User One', 'ENG');
INSERT INTO USERS_IN_GROUP (LOGIN_NAME, GROUP_CODE) VALUES ('admin', 1), ('user1', 2);

-- Security samples: group 2 may view and add under Drawings; user1 manages the Quality branch.
INSERT INTO SEC_GENEALOGY_USER_GRP (GENO_KEY, USER_GROUP_ID, CAN_VIEW, CAN_ADD, CAN_EDIT, CAN_DELETE, CAN_OBSOLETE, CAN_MANAGE)
    VALUES (11, 2, 1, 1, 0, 0, 0, 0);
INSERT INTO SEC_GENEALOGY_USER (GENO_KEY, LOGIN_NAME, CAN_VIEW, CAN_ADD, CAN_EDIT, CAN_DELETE, CAN_OBSOLETE, CAN_MANAGE)
    VALUES (13, 'user1', 1, 1, 1, 1, 1, 1);

-- A document stored under Documents --> ENG --> DRW, so that removing DRW (or ENG) is refused as "in use".
INSERT INTO DOC_INFO (GENO_KEY, DOC_NO, DOC_TITLE, REVISION_NO, CREATED_BY) VALUES (11, 'DOC-0001', 'General arrangement drawing', '0', 'admin');
