-- Default properties of genealogy levels and objects (the property sheet's Default Properties page), the property
-- catalogue the page lists, and the masters its searches list.

-- The catalogue: one row per property shown for a module (OBJECT_ID: 0 Document, 1 Task, 2 Part, 3 BOM, 5 Project),
-- OBJECT_TYPE 'LVL' for a genealogy level and 'OBJ' for one object. FIELD_NAME is the column of the module's
-- DP_LEVEL_*/DP_OBJECT_* table (or, with IS_LINK 1, a link that opens a dialog). The _ES ... _HI columns are the
-- translations the page shows for other locales (empty here).
CREATE TABLE OBJECT_DEFAULTPROPERTIES (
    OBJECT_ID     integer NOT NULL,
    OBJECT_TYPE   varchar NOT NULL,
    SECTION       varchar NOT NULL,
    FIELD_NAME    varchar NOT NULL,
    PROPERTY_NAME varchar NOT NULL,
    IS_LINK       integer NOT NULL DEFAULT 0,
    PROPERTY_NAME_ES varchar, PROPERTY_NAME_ZH_CN varchar, PROPERTY_NAME_JA varchar, PROPERTY_NAME_DE varchar,
    PROPERTY_NAME_PT varchar, PROPERTY_NAME_RU varchar, PROPERTY_NAME_FR varchar, PROPERTY_NAME_HI varchar,
    SECTION_ES varchar, SECTION_ZH_CN varchar, SECTION_JA varchar, SECTION_DE varchar,
    SECTION_PT varchar, SECTION_RU varchar, SECTION_FR varchar, SECTION_HI varchar,
    PRIMARY KEY (OBJECT_ID, OBJECT_TYPE, FIELD_NAME)
);

-- Masters the searches list.
CREATE TABLE REV_SERIES_HDR_MST (
    REV_SERIES_ID integer PRIMARY KEY,
    DESCR         varchar NOT NULL,
    SERIES_TYPE   integer NOT NULL DEFAULT 0     -- WBizLogics.CEnum.RevisionSeries: 0 document, 1 part, 2 assembly, 3 project
);
CREATE TABLE WF_TEAM_MST (WF_TEAM_ID integer PRIMARY KEY, WF_TEAM_NAME varchar NOT NULL);
CREATE TABLE DOC_APR_REQ_CODES_MSTR (APR_REQ_CODE citext PRIMARY KEY, APR_REQ_DESC varchar);
CREATE TABLE DOC_ORG_MSTR (ID integer PRIMARY KEY, DESCR varchar NOT NULL);
CREATE TABLE DOC_SIZE_MSTR (SHT_SIZE varchar PRIMARY KEY, SHT_DESC varchar);
CREATE TABLE NGEN_TEMPLATE_MASTER (
    TEMPLATE_ID   integer PRIMARY KEY,
    TEMPLATE_DESC varchar NOT NULL,
    OBJECT_TYPE   integer NOT NULL              -- Nucleus_Objects: 1 document, 2 correspondence, 3 part, 4 project
);
CREATE TABLE TRANS_MAIL_TMPL_MSTR (TRANS_MAIL_TMPL_ID integer PRIMARY KEY, CODE varchar NOT NULL);
CREATE TABLE UOM_MSTR (UOM_CODE citext PRIMARY KEY, UOM varchar);
CREATE TABLE PART_TYPE_MASTER (PART_TYPE_ID integer PRIMARY KEY, PART_TYPE_CODE citext NOT NULL UNIQUE, PART_TYPE_DESC varchar);
CREATE TABLE BOM_USAGE_MASTER (BOM_USAGE_ID integer PRIMARY KEY, BOM_USAGE varchar NOT NULL);
CREATE TABLE ORDER_TYPE_MSTR (ORDER_TYPE_ID integer PRIMARY KEY, ORDER_TYPE_DESC varchar NOT NULL);

-- Default properties of a document genealogy node (flags are 0/1 integers; NULL means not set).
CREATE TABLE DP_LEVEL_DOC (
    GENO_KEY integer PRIMARY KEY REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    WORK_FLOW_TEAM_ID integer, WORK_FLOW_TEAM_ID_REVISION integer, REVISION_SERIES_ID integer, APR_REQ_CODE citext,
    DOC_ORIGIN_CODE integer, SHEET_SIZE_ID varchar, DOC_NUM_TMPL_ID integer, CORR_MAIL_TEMPLATE_ID integer, DIST_LIST_ID integer,
    DEF_GENO_KEY_CORRES integer, DEF_GENO_KEY_COMMENT integer, DEF_GENO_KEY_REFERENCE integer,
    DEF_GENO_KEY_SQUAD_CHECK_COMMENT integer, CORRES_REPLY_GENO integer, DEF_TSK_GENO integer, DEFAULT_XREF_GENEALOGY integer,
    IN_MAIL_ID varchar, OUT_MAIL_ID varchar,
    PASSWORD varchar,                                   -- the stored form of Shared.Cryptography
    CHARACTERS_FILE_PROJECT varchar, CHARACTERS_FILE varchar,
    STAMPS_TO_BE_PUT_ON integer, NUMBER_OF_VERSIONS integer, CORRESPONDENCE_TYPE integer, CHAR_UPDATION_MODE integer,
    SPECTER_DISPOSITION integer, DISTRIBUTION_OPTION integer, INC_REV_NO_ON_REPLACE integer, AUTO_TSK_LINK_BASED_ON integer,
    AGEING_DAYS_HIGH integer, AGEING_DAYS_MEDIUM integer, AGEING_DAYS_LOW integer,
    FILENAME_STRUCT integer,                            -- a basic PROPERTY_ID, -2 for an advanced structure
    EXPLORER_DEFAULT_VIEW_FILE_ID integer, CORR_SOURCE integer, RESTRICT_DOC_NO_DUPLICATION integer, DOC_ENCRYPTION integer,
    IS_MODIFIED integer,
    ADD_AS_RELEASED integer, FORCE_CLOSE_CC_STAGE_EXIT integer, TRANSMITTAL_NEEDED integer,
    FILE_MODIFY_MAIL_TO_REF_DOC_USERS integer, GENO_CORRES integer, ALLOW_ADD_DUMMY_DOC_NO integer, PROJ_MANDATORY integer,
    RECEIPT_DETAILS integer, USER_REV_HISTORY integer, DELETE_MAILS integer, AUTO_FETCH_MAILS integer,
    CAN_CHANGE_NUM_LOGIC integer, START_WORKFLOW integer, INITIATE_WF_AFTER_DOC_ADD integer,
    INHERIT_CUSTOM_PROPERTY_ON_REPLY integer, ALLOW_USER_REVISION_OVERRIDEN integer, IS_MANDATORY_APP_S_CODE integer,
    SEC_GENO_WF_RES integer, ENABLE_FILE_EDIT integer, USE_FILE_PROJECT integer, USE_FILE integer,
    SELECT_DOCUMENT_TEMPLATE integer, ENABLE_COMMN_CHKOUT_PATH integer, ENABLE_COMMN_COPYOUT_PATH integer,
    REPLY_WITH_ORG_FILE integer, AUTO_TSK_LINK integer, ADD_AS_FIRST_STAGE_RES integer, FAST_TRACK_REVISABLE integer,
    DOC_DESCRIPTION_EQUALS_TASK_NAME integer, ENABLE_WRENCH_DRIVE integer, RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER integer,
    DOC_ACCESS_ON_TRANSMITTAL_RELEASE integer,          -- its transmittal category: 0 Any, 1 General, 2 Release, 3 Final Release
    INHERIT_PARENT_OBJECT_CUSTOM_VALUES integer, FOOTER_PRINT_DOC_DETAILS integer, CAN_VIEW_AUTO_DRAFT_TO_ALL integer,
    FETCH_MAIL_AS_WORK_IN_PROGRESS integer, FILE_UPLOAD_MANDATORY_FOR_APPROVE integer, CAN_INHERIT_REFDOC integer,
    AUTO_UPDATE_LATEST_REF_DOC integer, RESTRICT_CORRES_TO_SAME_ORGIN integer, USE_GENO_EMAIL_ID_FOR_EXT_MAILS integer,
    PRESERVE_ORIGINAL_MAIL integer, AUTO_SPECTER_REQUIRED integer, CAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS integer
);
CREATE TABLE DP_LEVEL_TASK (
    GENO_KEY integer PRIMARY KEY REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    WORK_FLOW_TEAM_ID integer, DEF_DOC_GENO_KEY integer, DOC_NO_REQ_SCHE integer, IS_DOCUMENT_TASK integer, AUTO_LINK_DOC integer,
    WF_MANDATORY_FOR_LINKED_DOC integer, VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE integer, ADD_AS_FIRST_STAGE_RES integer,
    FORCE_CLOSE_CC_STAGE_EXIT integer
);
CREATE TABLE DP_LEVEL_PART (
    GENO_KEY integer PRIMARY KEY REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    REVISION_SERIES_ID integer, WORK_FLOW_TEAM_ID integer, PART_TYPE_ID integer, PART_NUM_TMPL_ID integer, UOM_CODE citext,
    PART_LENGTH numeric, PART_DESC varchar, PART_LONG_DESC varchar, DEFAULT_DOC_GENO_KEY integer,
    IS_DESIGN_DRIVEN integer, IS_ASSEMBLY_DRIVEN integer, IS_CONFIGURABLE integer, IS_APPROVAL_REQD integer,
    IS_CIR_REF_REQD integer, IS_WF_REQD integer, CAN_CHANGE_NUM_LOGIC integer
);
-- The BOM defaults of a part genealogy node.
CREATE TABLE DP_LEVEL_BOM (
    GENO_KEY integer PRIMARY KEY REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    BOM_USAGE_ID integer, REVISION_SERIES_ID integer, IS_MODIFIED integer, BASE_QUANTITY numeric, ITEM_INCR_BY integer,
    ITEM_START_BY integer, DEF_ALT_NO_BOM_DIS integer, BOM_TYPE integer, BOM_TYPE_NO integer
);
CREATE TABLE DP_LEVEL_PROJECT (
    GENO_KEY integer PRIMARY KEY REFERENCES GENEALOGY (GENO_KEY) ON DELETE CASCADE,
    REVISION_SERIES_ID integer, PROJECT_REVISION_SERIES_ID integer, PROJECT_TYPE_ID integer, PROJECT_NUM_TMPL_ID integer,
    ORDER_RESOURCE_MAIL_TEMPLATE_ID integer, IS_MODIFIED integer, ORDER_NAME varchar, ORDER_DESC varchar,
    CAN_CHANGE_NUM_LOGIC integer, IS_RELEASE_MANDATORY integer, IS_LINE_ITEM_MANDATORY integer, USE_AUTO_NUM integer
);
-- Default properties of one document or one part, where they differ from its level's.
CREATE TABLE DP_OBJECT_DOC (
    IDOC_ID integer PRIMARY KEY REFERENCES DOC_INFO (IDOC_ID) ON DELETE CASCADE,
    NUMBER_OF_VERSIONS integer, REVISION_SERIES_ID integer, WORK_FLOW_TEAM_ID integer, DOC_NUM_TMPL_ID integer,
    SPECTER_DISPOSITION integer, DISTRIBUTION_OPTION integer, CHAR_UPDATION_MODE integer, APR_REQ_CODE citext,
    ADD_AS_RELEASED integer, CAN_CHANGE_NUM_LOGIC integer, START_WORKFLOW integer, SKIP_FIRST_STAGE integer
);
CREATE TABLE DP_OBJECT_PART (
    PART_ID integer PRIMARY KEY REFERENCES PART_MASTER (PART_ID) ON DELETE CASCADE,
    REVISION_SERIES_ID integer
);

-- Every genealogy node has its module's row of default properties (a part node its part and its BOM row).
CREATE OR REPLACE FUNCTION DP_LEVEL_ROWS() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    CASE NEW.OBJECT
        WHEN 0 THEN INSERT INTO DP_LEVEL_DOC (GENO_KEY) VALUES (NEW.GENO_KEY);
        WHEN 1 THEN INSERT INTO DP_LEVEL_TASK (GENO_KEY) VALUES (NEW.GENO_KEY);
        WHEN 2 THEN INSERT INTO DP_LEVEL_PART (GENO_KEY) VALUES (NEW.GENO_KEY);
                    INSERT INTO DP_LEVEL_BOM (GENO_KEY) VALUES (NEW.GENO_KEY);
        WHEN 5 THEN INSERT INTO DP_LEVEL_PROJECT (GENO_KEY) VALUES (NEW.GENO_KEY);
        ELSE NULL;
    END CASE;
    RETURN NEW;
END $$;
INSERT INTO DP_LEVEL_DOC (GENO_KEY) SELECT GENO_KEY FROM GENEALOGY WHERE OBJECT = 0;
INSERT INTO DP_LEVEL_TASK (GENO_KEY) SELECT GENO_KEY FROM GENEALOGY WHERE OBJECT = 1;
INSERT INTO DP_LEVEL_PART (GENO_KEY) SELECT GENO_KEY FROM GENEALOGY WHERE OBJECT = 2;
INSERT INTO DP_LEVEL_BOM (GENO_KEY) SELECT GENO_KEY FROM GENEALOGY WHERE OBJECT = 2;
INSERT INTO DP_LEVEL_PROJECT (GENO_KEY) SELECT GENO_KEY FROM GENEALOGY WHERE OBJECT = 5;
CREATE TRIGGER genealogy_dp_level_rows AFTER INSERT ON GENEALOGY FOR EACH ROW EXECUTE FUNCTION DP_LEVEL_ROWS();

-- A second SPC (Specifications) under QA, so that "apply to all with the same level code" has two nodes to reach.
INSERT INTO GENEALOGY (PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION, GENEALOGY_STRING,
                       GEN_STR_DISP_STYLE_CODE, GEN_STR_DISP_STYLE_DESCR, GEN_STR_DISP_STYLE_CODE_DESCR,
                       GEN_STR_DISP_STYLE_DESCR_CODE, LVL_CODE_DISP_STRING, LEVEL_CODE_DESC, LEVEL_DESC_CODE)
    SELECT GENO_KEY, 0, 1, 'SPC', 'Specifications', 'Documents --> QA (Quality) --> SPC (Specifications)',
           'Documents --> QA --> SPC', 'Documents --> Quality --> Specifications',
           'Documents --> QA (Quality) --> SPC (Specifications)', 'Documents --> Quality (QA) --> Specifications (SPC)',
           'SPC (Specifications)', 'SPC (Specifications)', 'Specifications (SPC)'
    FROM GENEALOGY WHERE LEVEL_CODE = 'QA' AND OBJECT = 0;

-- Masters.
INSERT INTO REV_SERIES_HDR_MST (REV_SERIES_ID, DESCR, SERIES_TYPE) VALUES
    (1, 'Alphabetic A-Z', 0), (2, 'Numeric 0-99', 0), (3, 'Part revisions', 1), (4, 'Assembly revisions', 2),
    (5, 'Project revisions', 3);
INSERT INTO WF_TEAM_MST (WF_TEAM_ID, WF_TEAM_NAME) VALUES (1, 'Document review'), (2, 'Design approval'), (3, 'Part release');
INSERT INTO DOC_APR_REQ_CODES_MSTR (APR_REQ_CODE, APR_REQ_DESC) VALUES
    ('A', 'For approval'), ('B', 'For review'), ('C', 'For information');
INSERT INTO DOC_ORG_MSTR (ID, DESCR) VALUES (1, 'Received'), (2, 'In-house'), (3, 'Vendor');
INSERT INTO DOC_SIZE_MSTR (SHT_SIZE, SHT_DESC) VALUES ('A4', 'A4'), ('A3', 'A3'), ('A1', 'A1');
INSERT INTO NGEN_TEMPLATE_MASTER (TEMPLATE_ID, TEMPLATE_DESC, OBJECT_TYPE) VALUES
    (1, 'Document number', 1), (2, 'Discipline document number', 1), (3, 'Correspondence number', 2),
    (4, 'Part number', 3), (5, 'Project number', 4);
INSERT INTO TRANS_MAIL_TMPL_MSTR (TRANS_MAIL_TMPL_ID, CODE) VALUES (1, 'TRANSMITTAL'), (2, 'RESOURCE');
INSERT INTO UOM_MSTR (UOM_CODE, UOM) VALUES ('EA', 'Each'), ('KG', 'Kilogram'), ('M', 'Metre');
INSERT INTO PART_TYPE_MASTER (PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC) VALUES
    (1, 'STD', 'Standard part'), (2, 'ASM', 'Assembly'), (3, 'RAW', 'Raw material');
INSERT INTO BOM_USAGE_MASTER (BOM_USAGE_ID, BOM_USAGE) VALUES (1, 'Engineering'), (2, 'Production');
INSERT INTO ORDER_TYPE_MSTR (ORDER_TYPE_ID, ORDER_TYPE_DESC) VALUES (1, 'Engineering'), (2, 'Construction'), (3, 'Maintenance');

-- Sample defaults. QA keeps correspondence with a mail account (PASSWORD is the stored form of 'Mail#2024').
UPDATE DP_LEVEL_DOC SET REVISION_SERIES_ID = 1, WORK_FLOW_TEAM_ID = 1, APR_REQ_CODE = 'A', DOC_ORIGIN_CODE = 1,
    RECEIPT_DETAILS = 1, DOC_NUM_TMPL_ID = 1, CAN_CHANGE_NUM_LOGIC = 1, NUMBER_OF_VERSIONS = 3 WHERE GENO_KEY = 10;
UPDATE DP_LEVEL_DOC SET GENO_CORRES = 1, CORRESPONDENCE_TYPE = 1, IN_MAIL_ID = 'qa.in@example.com',
    OUT_MAIL_ID = 'qa.out@example.com', PASSWORD = 'AQMRHFNce21t', AUTO_FETCH_MAILS = 1 WHERE GENO_KEY = 13;
UPDATE DP_LEVEL_DOC SET APR_REQ_CODE = 'B' WHERE GENO_KEY = 11;
UPDATE DP_LEVEL_TASK SET IS_DOCUMENT_TASK = 1, DEF_DOC_GENO_KEY = 12 WHERE GENO_KEY = 20;
UPDATE DP_LEVEL_PART SET PART_TYPE_ID = 1, UOM_CODE = 'EA', REVISION_SERIES_ID = 3, PART_LENGTH = 10,
    PART_DESC = 'Mechanical part' WHERE GENO_KEY = 30;
UPDATE DP_LEVEL_BOM SET BOM_USAGE_ID = 1, BASE_QUANTITY = 1, ITEM_START_BY = 10, ITEM_INCR_BY = 10 WHERE GENO_KEY = 30;
UPDATE DP_LEVEL_PROJECT SET PROJECT_TYPE_ID = 1, ORDER_NAME = 'European project', REVISION_SERIES_ID = 1 WHERE GENO_KEY = 40;

-- The catalogue.
INSERT INTO OBJECT_DEFAULTPROPERTIES (OBJECT_ID, OBJECT_TYPE, SECTION, FIELD_NAME, PROPERTY_NAME, IS_LINK) VALUES
    (0, 'LVL', 'General', 'NUMBER_OF_VERSIONS', 'Number of versions kept', 0),
    (0, 'LVL', 'General', 'REVISION_SERIES_ID', 'Revision series', 0),
    (0, 'LVL', 'General', 'APR_REQ_CODE', 'Approval request code', 0),
    (0, 'LVL', 'General', 'DOC_ORIGIN_CODE', 'Document origin', 0),
    (0, 'LVL', 'General', 'RECEIPT_DETAILS', 'Receipt details', 0),
    (0, 'LVL', 'General', 'PROJ_MANDATORY', 'Project mandatory', 0),
    (0, 'LVL', 'General', 'USER_REV_HISTORY', 'User revision history', 0),
    (0, 'LVL', 'General', 'CHAR_UPDATION_MODE', 'Characteristics update', 0),
    (0, 'LVL', 'General', 'SPECTER_DISPOSITION', 'Disposition', 0),
    (0, 'LVL', 'General', 'RESTRICT_DOC_NO_DUPLICATION', 'Block duplicate document numbers', 0),
    (0, 'LVL', 'Numbering', 'DOC_NUM_TMPL_ID', 'Numbering template', 0),
    (0, 'LVL', 'Numbering', 'CAN_CHANGE_NUM_LOGIC', 'Numbering logic can be changed', 0),
    (0, 'LVL', 'Numbering', 'NUMBERING_OPTIONS', 'Numbering options', 1),
    (0, 'LVL', 'Workflow', 'WORK_FLOW_TEAM_ID', 'Workflow team', 0),
    (0, 'LVL', 'Workflow', 'ADD_AS_RELEASED', 'Add as released', 0),
    (0, 'LVL', 'Workflow', 'START_WORKFLOW', 'Start workflow', 0),
    (0, 'LVL', 'Workflow', 'INITIATE_WF_AFTER_DOC_ADD', 'Start workflow after adding', 0),
    (0, 'LVL', 'Workflow', 'ALLOW_USER_REVISION_OVERRIDEN', 'User revision can be overridden', 0),
    (0, 'LVL', 'Workflow', 'SEC_GENO_WF_RES', 'Only workflow resources can view', 0),
    (0, 'LVL', 'Workflow', 'IS_MANDATORY_APP_S_CODE', 'Approval status code mandatory', 0),
    (0, 'LVL', 'Workflow', 'FILE_UPLOAD_MANDATORY_FOR_APPROVE', 'File mandatory for approval', 0),
    (0, 'LVL', 'Workflow', 'ADD_AS_FIRST_STAGE_RES', 'Add resources to the first stage', 0),
    (0, 'LVL', 'Workflow', 'RESOURSE_POOL', 'Resource pool', 1),
    (0, 'LVL', 'Files', 'ENABLE_FILE_EDIT', 'Enable file editing', 0),
    (0, 'LVL', 'Files', 'ENABLE_COMMN_CHKOUT_PATH', 'Common check-out folder', 0),
    (0, 'LVL', 'Files', 'COMMN_CHKOUT_PATH', 'Check-out folders', 1),
    (0, 'LVL', 'Files', 'ENABLE_COMMN_COPYOUT_PATH', 'Common copy-out folder', 0),
    (0, 'LVL', 'Files', 'COMMN_COPYOUT_PATH', 'Copy-out folders', 1),
    (0, 'LVL', 'Files', 'FILE_NAME_STRUCTURE', 'File name structure', 1),
    (0, 'LVL', 'Transmittal', 'TRANSMITTAL_NEEDED', 'Transmittal needed', 0),
    (0, 'LVL', 'Transmittal', 'RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER', 'Only transmittal released versions visible', 0),
    (0, 'LVL', 'Transmittal', 'DOC_ACCESS_ON_TRANSMITTAL_RELEASE', 'Access until transmittal release', 1),
    (0, 'LVL', 'Transmittal', 'DIST_LIST_ID', 'Distribution list', 1),
    (0, 'LVL', 'Correspondence', 'GENO_CORRES', 'Correspondence genealogy', 0),
    (0, 'LVL', 'Correspondence', 'CORRESPONDENCE_TYPE', 'Correspondence type', 0),
    (0, 'LVL', 'Correspondence', 'INHERIT_CUSTOM_PROPERTY_ON_REPLY', 'Inherit custom properties on reply', 0),
    (0, 'LVL', 'Correspondence', 'IN_MAIL_ID', 'Incoming mail ID', 0),
    (0, 'LVL', 'Correspondence', 'OUT_MAIL_ID', 'Outgoing mail ID', 0),
    (0, 'LVL', 'Correspondence', 'DELETE_MAILS', 'Delete mails after fetching', 0),
    (0, 'LVL', 'Correspondence', 'AUTO_FETCH_MAILS', 'Fetch mails automatically', 0),
    (0, 'LVL', 'Correspondence', 'FETCH_MAIL_AS_WORK_IN_PROGRESS', 'Fetched mails are work in progress', 0),
    (0, 'LVL', 'Tasks', 'DOC_DESCRIPTION_EQUALS_TASK_NAME', 'Document description is the task name', 0),
    (0, 'OBJ', 'General', 'NUMBER_OF_VERSIONS', 'Number of versions kept', 0),
    (0, 'OBJ', 'General', 'REVISION_SERIES_ID', 'Revision series', 0),
    (0, 'OBJ', 'General', 'APR_REQ_CODE', 'Approval request code', 0),
    (0, 'OBJ', 'Workflow', 'WORK_FLOW_TEAM_ID', 'Workflow team', 0),
    (0, 'OBJ', 'Workflow', 'ADD_AS_RELEASED', 'Add as released', 0),
    (0, 'OBJ', 'Workflow', 'START_WORKFLOW', 'Start workflow', 0),
    (1, 'LVL', 'Task Properties', 'IS_DOCUMENT_TASK', 'Document task', 0),
    (1, 'LVL', 'Task Properties', 'AUTO_LINK_DOC', 'Link documents automatically', 0),
    (1, 'LVL', 'Task Properties', 'WF_MANDATORY_FOR_LINKED_DOC', 'Workflow mandatory for linked documents', 0),
    (1, 'LVL', 'Task Properties', 'VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE', 'Check custom properties only when a rule closes', 0),
    (1, 'LVL', 'Task Properties', 'DEF_DOC_GENO_KEY', 'Default document genealogy', 0),
    (1, 'LVL', 'Task Properties', 'DOC_NO_REQ_SCHE', 'Document number required for scheduling', 0),
    (1, 'LVL', 'Task Properties', 'ADD_AS_FIRST_STAGE_RES', 'Add resources to the first stage', 0),
    (1, 'LVL', 'Task Properties', 'UPDATE_LINKED_DOC_PROPERTIES', 'Properties passed to linked documents', 1),
    (2, 'LVL', 'Part Properties', 'PART_TYPE_ID', 'Part type', 0),
    (2, 'LVL', 'Part Properties', 'UOM_CODE', 'Unit of measure', 0),
    (2, 'LVL', 'Part Properties', 'PART_DESC', 'Default description', 0),
    (2, 'LVL', 'Part Properties', 'PART_LONG_DESC', 'Default long description', 0),
    (2, 'LVL', 'Part Properties', 'PART_LENGTH', 'Part number length', 0),
    (2, 'LVL', 'Part Properties', 'IS_DESIGN_DRIVEN', 'Design driven', 0),
    (2, 'LVL', 'Part Properties', 'IS_ASSEMBLY_DRIVEN', 'Assembly driven', 0),
    (2, 'LVL', 'Part Properties', 'IS_CONFIGURABLE', 'Configurable', 0),
    (2, 'LVL', 'Part Properties', 'IS_CIR_REF_REQD', 'Check circular references', 0),
    (2, 'LVL', 'Part Properties', 'DOCUMENT_GENEALOGY', 'Linked document genealogies', 1),
    (2, 'LVL', 'Revision and Workflow', 'REVISION_SERIES_ID', 'Revision series', 0),
    (2, 'LVL', 'Revision and Workflow', 'IS_APPROVAL_REQD', 'Approval required', 0),
    (2, 'LVL', 'Revision and Workflow', 'IS_WF_REQD', 'Workflow required', 0),
    (2, 'LVL', 'Revision and Workflow', 'WORK_FLOW_TEAM_ID', 'Workflow team', 0),
    (2, 'LVL', 'Numbering', 'PART_NUM_TMPL_ID', 'Numbering template', 0),
    (2, 'LVL', 'Numbering', 'CAN_CHANGE_NUM_LOGIC', 'Numbering logic can be changed', 0),
    (2, 'OBJ', 'Revision and Workflow', 'REVISION_SERIES_ID', 'Revision series', 0),
    (3, 'LVL', 'BOM Properties', 'BOM_USAGE_ID', 'BOM usage', 0),
    (3, 'LVL', 'BOM Properties', 'REVISION_SERIES_ID', 'Revision series', 0),
    (3, 'LVL', 'BOM Properties', 'BASE_QUANTITY', 'Base quantity', 0),
    (3, 'LVL', 'BOM Properties', 'ITEM_START_BY', 'First item number', 0),
    (3, 'LVL', 'BOM Properties', 'ITEM_INCR_BY', 'Item number increment', 0),
    (3, 'LVL', 'BOM Properties', 'DEF_ALT_NO_BOM_DIS', 'Default alternative', 0),
    (3, 'LVL', 'BOM Properties', 'BOM_TYPE', 'BOM type', 0),
    (3, 'LVL', 'BOM Properties', 'BOM_TYPE_NO', 'BOM type number', 0),
    (5, 'LVL', 'Project Properties', 'PROJECT_TYPE_ID', 'Project type', 0),
    (5, 'LVL', 'Project Properties', 'ORDER_NAME', 'Default project name', 0),
    (5, 'LVL', 'Project Properties', 'USE_AUTO_NUM', 'Automatic numbering', 0),
    (5, 'LVL', 'Project Properties', 'PROJECT_NUM_TMPL_ID', 'Numbering template', 0),
    (5, 'LVL', 'Project Properties', 'CAN_CHANGE_NUM_LOGIC', 'Numbering logic can be changed', 0),
    (5, 'LVL', 'Revision and Approval', 'REVISION_SERIES_ID', 'Document revision series', 0),
    (5, 'LVL', 'Revision and Approval', 'PROJECT_REVISION_SERIES_ID', 'Project revision series', 0),
    (5, 'LVL', 'Revision and Approval', 'IS_RELEASE_MANDATORY', 'Approval mandatory', 0),
    (5, 'LVL', 'Revision and Approval', 'IS_LINE_ITEM_MANDATORY', 'Line items mandatory', 0);
