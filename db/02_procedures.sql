-- LevelManager stored procedures as PostgreSQL functions, called as SELECT * FROM NAME(literal args).

-- GetData procedures return a result set; ExecuteSQL procedures return void and report problems with RAISE EXCEPTION.

-- SELECT_LEVEL object, level|null: the object's levels (all, or the one asked for), in level order.
CREATE OR REPLACE FUNCTION SELECT_LEVEL(p_object integer, p_level integer)
RETURNS TABLE (LEVEL_FIELD_NAME varchar, OBJECT integer, DISP_LEVEL_NUM integer, LEVEL_NUMBER integer,
               LEVEL_NAME varchar, REMARKS varchar, LARGE_ICON_FILE_ID integer, SMALL_ICON_FILE_ID integer)
LANGUAGE sql STABLE AS $$
    SELECT L.LEVEL_FIELD_NAME, L.OBJECT, L.LEVEL_NUMBER + 1, L.LEVEL_NUMBER, L.LEVEL_NAME, L.REMARKS,
           L.LARGE_ICON_FILE_ID, L.SMALL_ICON_FILE_ID
    FROM LEVEL_MASTER L
    WHERE L.OBJECT = p_object AND L.LEVEL_NUMBER >= 0 AND (p_level IS NULL OR L.LEVEL_NUMBER = p_level)
    ORDER BY L.LEVEL_NUMBER
$$;

-- CREATE_NEW_LEVEL object, level, name, remarks, large icon|null, small icon|null.
-- Levels stay numbered without gaps, so the level must be the next number (the client sends the level count).
CREATE OR REPLACE FUNCTION CREATE_NEW_LEVEL(p_object integer, p_level integer, p_name text, p_remarks text,
                                            p_large_icon integer, p_small_icon integer)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE v_next integer;
BEGIN
    IF COALESCE(trim(p_name), '') = '' THEN RAISE EXCEPTION 'Specify level name.'; END IF;
    SELECT COALESCE(max(L.LEVEL_NUMBER) + 1, 0) INTO v_next FROM LEVEL_MASTER L WHERE L.OBJECT = p_object;
    IF p_level IS NULL OR p_level < v_next THEN
        RAISE EXCEPTION 'Level % already exists. Reload the levels and try again.', COALESCE(p_level, 0) + 1;
    ELSIF p_level > v_next THEN
        RAISE EXCEPTION 'Level % cannot be added: the next level of this module is level %.', p_level + 1, v_next + 1;
    END IF;
    INSERT INTO LEVEL_MASTER (OBJECT, LEVEL_NUMBER, LEVEL_NAME, REMARKS, LARGE_ICON_FILE_ID, SMALL_ICON_FILE_ID)
    VALUES (p_object, p_level, trim(p_name), p_remarks, p_large_icon, p_small_icon);
END $$;

-- UPDATE_LEVEL object, level, name, remarks, large icon|null, small icon|null (null clears an icon).
CREATE OR REPLACE FUNCTION UPDATE_LEVEL(p_object integer, p_level integer, p_name text, p_remarks text,
                                        p_large_icon integer, p_small_icon integer)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF COALESCE(trim(p_name), '') = '' THEN RAISE EXCEPTION 'Specify level name.'; END IF;
    UPDATE LEVEL_MASTER L
    SET LEVEL_NAME = trim(p_name), REMARKS = p_remarks, LARGE_ICON_FILE_ID = p_large_icon, SMALL_ICON_FILE_ID = p_small_icon
    WHERE L.OBJECT = p_object AND L.LEVEL_NUMBER = p_level;
    IF NOT FOUND THEN RAISE EXCEPTION 'Level % of this module no longer exists.', p_level + 1; END IF;
END $$;

-- DELETE_LEVEL object, level. Refused while the list of values has values at this level (or deeper); the levels
-- above move down one number, so numbering stays without gaps (they hold no values either: a value needs a parent
-- at the level before).
CREATE OR REPLACE FUNCTION DELETE_LEVEL(p_object integer, p_level integer)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    IF EXISTS (SELECT 1 FROM GENEALOGY G WHERE G.OBJECT = p_object AND G.LEVEL_NUMBER >= p_level AND G.LEVEL_NUMBER >= 0) THEN
        RAISE EXCEPTION 'Level % cannot be removed: the list of values has values at this level. Remove them first.', p_level + 1;
    END IF;
    DELETE FROM LEVEL_MASTER L WHERE L.OBJECT = p_object AND L.LEVEL_NUMBER = p_level;
    IF NOT FOUND THEN RAISE EXCEPTION 'Level % of this module no longer exists.', p_level + 1; END IF;
    UPDATE LEVEL_MASTER L SET LEVEL_NUMBER = L.LEVEL_NUMBER - 1 WHERE L.OBJECT = p_object AND L.LEVEL_NUMBER > p_level;
END $$;

-- SELECT_GENALOGY_LOV object: every genealogy row of the object, root (LEVEL_NUMBER -1) included. The column names
-- and types are the same for every object, because the client merges the results under one key.
CREATE OR REPLACE FUNCTION SELECT_GENALOGY_LOV(p_object integer)
RETURNS TABLE (GENO_KEY integer, PARENT_GENO_KEY integer, OBJECT integer, LEVEL_NUMBER integer,
               LEVEL_CODE varchar, LEVEL_DESCRIPTION varchar, GENEALOGY_STRING varchar,
               LVL_CODE_DISP_STRING varchar, IS_HIDDEN_IN_TREE integer)
LANGUAGE sql STABLE AS $$
    SELECT G.GENO_KEY, G.PARENT_GENO_KEY, G.OBJECT, G.LEVEL_NUMBER, G.LEVEL_CODE::varchar, G.LEVEL_DESCRIPTION,
           G.GENEALOGY_STRING, G.LVL_CODE_DISP_STRING, G.IS_HIDDEN_IN_TREE
    FROM GENEALOGY G
    WHERE G.OBJECT = p_object
    ORDER BY G.LEVEL_NUMBER, G.LEVEL_CODE, G.GENO_KEY
$$;

-- GENEALOGY_USAGE_COUNT object, geno key: how many records use the value, by the same tables and columns as the
-- client's remove check (frmListOfValues.CheckObjExistsInThisGenealogy). Object 1 is Task/WBS, 5 Project/Order.
CREATE OR REPLACE FUNCTION GENEALOGY_USAGE_COUNT(p_object integer, p_geno_key integer)
RETURNS integer LANGUAGE sql STABLE AS $$
    SELECT CAST(CASE p_object
        WHEN 0 THEN (SELECT count(*) FROM DOC_INFO D WHERE D.GENO_KEY = p_geno_key)
                  + (SELECT count(*) FROM WBS_DETAILS W WHERE W.DOC_GENO_KEY = p_geno_key)
                  + (SELECT count(*) FROM WBS_DETAILS_MST W WHERE W.DOC_GENO_KEY = p_geno_key)
        WHEN 1 THEN (SELECT count(*) FROM WBS_DETAILS W WHERE W.GENO_KEY = p_geno_key)
                  + (SELECT count(*) FROM WBS_DETAILS_MST W WHERE W.GENO_KEY = p_geno_key)
        WHEN 2 THEN (SELECT count(*) FROM PART_MASTER P WHERE P.GENO_KEY = p_geno_key)
                  + (SELECT count(*) FROM WBS_DETAILS W WHERE W.PART_GENO_KEY = p_geno_key)
                  + (SELECT count(*) FROM WBS_DETAILS_MST W WHERE W.PART_GENO_KEY = p_geno_key)
        WHEN 5 THEN (SELECT count(*) FROM ORDER_MASTER O WHERE O.GENO_KEY = p_geno_key)
        ELSE 0 END AS integer)
$$;

-- CREATE_LEVEL_LOV: adds a value under a parent value and returns its key as GenoKey. Arguments:
--  1 parent GENO_KEY, 2 login server id (SERVER_ID), 3 object, 4 the parent's level number (-1 = root; the new value
--  takes the parent's stored level + 1, so 4 is only informative), 5 code, 6 description, 7 1 for Task values else 0
--  (IS_TASK_GENEALOGY), 8 GENEALOGY_STRING, 9-12 GEN_STR_DISP_STYLE_CODE/_DESCR/_CODE_DESCR/_DESCR_CODE,
--  13 LVL_CODE_DISP_STRING, 14 LEVEL_CODE_DESC "code (desc)", 15 LEVEL_DESC_CODE "desc (code)".
-- Refused when the parent is gone or of another object, when the module has no level for the new value, when the
-- code already exists under the parent (case-insensitive), or when the module's own records are stored directly under
-- the parent (DOC_INFO, WBS_DETAILS, PART_MASTER or ORDER_MASTER, as CheckObjectExistsUnderALevel checks).
CREATE OR REPLACE FUNCTION CREATE_LEVEL_LOV(
    p_parent_geno_key integer, p_server_id integer, p_object integer, p_parent_level integer,
    p_level_code text, p_level_description text, p_is_task integer, p_genealogy_string text,
    p_disp_code text, p_disp_descr text, p_disp_code_descr text, p_disp_descr_code text,
    p_lvl_code_disp_string text, p_level_code_desc text, p_level_desc_code text)
RETURNS TABLE (GenoKey integer) LANGUAGE plpgsql AS $$
#variable_conflict use_column
DECLARE v_parent GENEALOGY%ROWTYPE;
BEGIN
    IF COALESCE(trim(p_level_code), '') = '' THEN RAISE EXCEPTION 'Specify the code.'; END IF;
    SELECT * INTO v_parent FROM GENEALOGY G WHERE G.GENO_KEY = p_parent_geno_key FOR UPDATE;
    IF NOT FOUND THEN RAISE EXCEPTION 'The selected value no longer exists.'; END IF;
    IF v_parent.OBJECT IS DISTINCT FROM p_object THEN
        RAISE EXCEPTION 'A value can only be created under a value of the same module.';
    END IF;
    IF NOT EXISTS (SELECT 1 FROM LEVEL_MASTER L WHERE L.OBJECT = p_object AND L.LEVEL_NUMBER = v_parent.LEVEL_NUMBER + 1) THEN
        RAISE EXCEPTION 'No level is defined for level number % of this module.', v_parent.LEVEL_NUMBER + 2;
    END IF;
    IF EXISTS (SELECT 1 FROM GENEALOGY G WHERE G.PARENT_GENO_KEY = p_parent_geno_key AND G.LEVEL_CODE = p_level_code::citext) THEN
        RAISE EXCEPTION 'The code % already exists under %.', p_level_code, v_parent.LEVEL_CODE;
    END IF;
    IF (p_object = 0 AND EXISTS (SELECT 1 FROM DOC_INFO D WHERE D.GENO_KEY = p_parent_geno_key))
       OR (p_object = 1 AND EXISTS (SELECT 1 FROM WBS_DETAILS W WHERE W.GENO_KEY = p_parent_geno_key))
       OR (p_object = 2 AND EXISTS (SELECT 1 FROM PART_MASTER P WHERE P.GENO_KEY = p_parent_geno_key))
       OR (p_object = 5 AND EXISTS (SELECT 1 FROM ORDER_MASTER O WHERE O.GENO_KEY = p_parent_geno_key)) THEN
        RAISE EXCEPTION 'Records are already stored under %, so no value can be created under it.', v_parent.LEVEL_CODE;
    END IF;
    RETURN QUERY
    INSERT INTO GENEALOGY (PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION, GENEALOGY_STRING,
                           GEN_STR_DISP_STYLE_CODE, GEN_STR_DISP_STYLE_DESCR, GEN_STR_DISP_STYLE_CODE_DESCR,
                           GEN_STR_DISP_STYLE_DESCR_CODE, LVL_CODE_DISP_STRING, LEVEL_CODE_DESC, LEVEL_DESC_CODE,
                           IS_TASK_GENEALOGY, SERVER_ID)
    VALUES (p_parent_geno_key, p_object, v_parent.LEVEL_NUMBER + 1, trim(p_level_code), p_level_description,
            p_genealogy_string, p_disp_code, p_disp_descr, p_disp_code_descr, p_disp_descr_code,
            p_lvl_code_disp_string, p_level_code_desc, p_level_desc_code, COALESCE(p_is_task, 0), p_server_id)
    RETURNING GENEALOGY.GENO_KEY;
END $$;

-- DELETE_LEVEL_LOV object, geno key: removes one leaf value (subtrees are removed by the client's recursive delete).
-- A value already gone is not an error. Refused for a root, a value of another object, a value with values below it,
-- or a value in use (GENEALOGY_USAGE_COUNT). Its security rows go with it (ON DELETE CASCADE).
CREATE OR REPLACE FUNCTION DELETE_LEVEL_LOV(p_object integer, p_geno_key integer)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE v GENEALOGY%ROWTYPE;
BEGIN
    SELECT * INTO v FROM GENEALOGY G WHERE G.GENO_KEY = p_geno_key FOR UPDATE;
    IF NOT FOUND THEN RETURN; END IF;
    IF v.OBJECT IS DISTINCT FROM p_object THEN RAISE EXCEPTION 'The value % does not belong to this module.', v.LEVEL_CODE; END IF;
    IF v.PARENT_GENO_KEY IS NULL THEN RAISE EXCEPTION 'The root of the list of values cannot be removed.'; END IF;
    IF EXISTS (SELECT 1 FROM GENEALOGY G WHERE G.PARENT_GENO_KEY = p_geno_key) THEN
        RAISE EXCEPTION 'The value % has values below it. Reload the list of values and try again.', v.LEVEL_CODE;
    END IF;
    IF GENEALOGY_USAGE_COUNT(p_object, p_geno_key) > 0 THEN
        RAISE EXCEPTION 'The value % is in use and cannot be removed.', v.LEVEL_CODE;
    END IF;
    DELETE FROM GENEALOGY G WHERE G.GENO_KEY = p_geno_key;
END $$;
