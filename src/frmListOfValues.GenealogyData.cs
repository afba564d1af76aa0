/*
 * Creates a new genealogy level, stored as a list-of-values entry, for a project, document, task
 * or part. The file also holds helpers for that work: a display-style lookup, a check for objects
 * already attached to a level, an OLE DB table-name reader and form disposal. CreateGenealogy
 * appends the new level to the parent level's four stored display paths and picks one of them by
 * the form's iGenDispStyle field. It refuses creation when CheckObjectExistsUnderALevel reports
 * objects under the parent; otherwise it sends one CREATE_LEVEL_LOV command through oTools.GetData
 * and returns the new key by ref. GetDisplayStyle reads a VIEW_TYPE value whose 0 to 3 range
 * matches the styles CreateGenealogy switches on. The form fields oObject and iGenDispStyle, and
 * the shared oTools helper, carry state between these methods.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;


using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using System.Data.SqlClient;

namespace LevelManager
{
    public partial class frmListOfValues : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the display strings for a new level under iDefGenoKey and queues one
        /// CREATE_LEVEL_LOV command for the genealogy type held in iGenealogyType. It then runs the
        /// command and writes the returned key into sGenoKey. Problems reach the caller through
        /// sErrCreation, because exceptions are caught and shown here rather than thrown.
        /// </summary>
        private void CreateGenealogy(int iDefGenoKey, int iObject, int iLevelNumber, string sLevelCode, string sLevelDesc, ref int sGenoKey, ref string sErrCreation)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                string sMessage = string.Empty;
                string sGenoCodeDesc = string.Empty;

                string sGenDispCode = string.Empty;
                string sGenDispDesc = string.Empty;
                string sGenDispCodeDesc = string.Empty;
                string sGenDispDescCode = string.Empty;

                string sGenStringViewCodeOnly = string.Empty;

                string sTempCode = string.Empty;
                string sTempDesc = string.Empty;

                string sInfoMsg = string.Empty;

                LevelTools oLevelTools = new LevelTools(ref oTools);

                ArrayList alSQL = new ArrayList();
                // Copies the numeric object type into the form field oObject, which the existence
                // checks and log entries below read. Any other value leaves the field as it was.
                if (iObject == (int)Shared.Enumerators.Objects.Project)
                    oObject = Shared.Enumerators.Objects.Project;
                else if (iObject == (int)Shared.Enumerators.Objects.Document)
                    oObject = Shared.Enumerators.Objects.Document;
                else if (iObject == (int)Shared.Enumerators.Objects.Task)
                    oObject = Shared.Enumerators.Objects.Task;
                else if (iObject == (int)Shared.Enumerators.Objects.Part)
                    oObject = Shared.Enumerators.Objects.Part;

                // Each piece is passed through CompileSQL here, which is why sGenoCodeDesc is
                // later put into the command without another CompileSQL call. For example, style 2
                // with code "A1" and description "Main" gives "A1 (Main) ", including the trailing
                // space.
                if (iGenDispStyle > -1)
                {
                    if (iGenDispStyle == 0)//Code
                    {
                        sGenoCodeDesc += oTools.CompileSQL(sLevelCode);
                    }
                    else if (iGenDispStyle == 1)//Desc
                    {
                        sGenoCodeDesc += oTools.CompileSQL(sLevelDesc);
                    }
                    else if (iGenDispStyle == 2)// code(desc)
                    {
                        sGenoCodeDesc += oTools.CompileSQL(sLevelCode) + " (" + oTools.CompileSQL(sLevelDesc) + ") ";
                    }
                    else if (iGenDispStyle == 3)//Desc(code)
                    {
                        sGenoCodeDesc += oTools.CompileSQL(sLevelDesc) + " (" + oTools.CompileSQL(sLevelCode) + ") ";
                    }
                }

                // A level number of -1 marks a first level, whose paths start from a fixed label
                // for the genealogy type instead of a parent's stored path. These branches test
                // iGenealogyType, not the iObject argument.
                if (iLevelNumber == -1 && iGenealogyType == (int)Shared.Enumerators.Objects.Document)
                {
                    sGenDispCode = "Documents --> " + sLevelCode;
                    sGenDispDesc = "Documents --> " + sLevelDesc;
                    sGenDispCodeDesc = "Documents --> " + sLevelCode + " (" + sLevelDesc + ")";
                    sGenDispDescCode = "Documents --> " + sLevelDesc + " (" + sLevelCode + ")";
                }
                else if (iLevelNumber == -1 && iGenealogyType == (int)Shared.Enumerators.Objects.Task)
                {
                    sGenDispCode = "Task --> " + sLevelCode;
                    sGenDispDesc = "Task --> " + sLevelDesc;
                    sGenDispCodeDesc = "Task --> " + sLevelCode + " (" + sLevelDesc + ")";
                    sGenDispDescCode = "Task --> " + sLevelDesc + " (" + sLevelCode + ")";
                }
                else if (iLevelNumber == -1 && iGenealogyType == (int)Shared.Enumerators.Objects.Part)
                {
                    sGenDispCode = "Part --> " + sLevelCode;
                    sGenDispDesc = "Part --> " + sLevelDesc;
                    sGenDispCodeDesc = "Part --> " + sLevelCode + " (" + sLevelDesc + ")";
                    sGenDispDescCode = "Part --> " + sLevelDesc + " (" + sLevelCode + ")";
                }
                else if (iLevelNumber == -1 && iGenealogyType == (int)Shared.Enumerators.Objects.Project)
                {
                    sGenDispCode = "Enquiry/Project --> " + sLevelCode;
                    sGenDispDesc = "Enquiry/Project --> " + sLevelDesc;
                    sGenDispCodeDesc = "Enquiry/Project --> " + sLevelCode + " (" + sLevelDesc + ")";
                    sGenDispDescCode = "Enquiry/Project --> " + sLevelDesc + " (" + sLevelCode + ")";
                }
                else
                {
                    // For deeper levels, the parent's four stored path strings are read and the
                    // new level is appended to each. For example, a parent code path "Documents
                    // --> A" and a level code "B" give "Documents --> A --> B".
                    string[] sSQL = { "*, " +
                                                "SELECT GEN_STR_DISP_STYLE_CODE," +
                                                "GEN_STR_DISP_STYLE_DESCR," +
                                                "GEN_STR_DISP_STYLE_CODE_DESCR," +
                                                "GEN_STR_DISP_STYLE_DESCR_CODE " +
                                                "FROM GENEALOGY WHERE GENO_KEY = " + iDefGenoKey};
                    int iSqlReturn = -1;
                    DataSet dsPrevLevelName = new DataSet();
                    string sErrMsg = string.Empty;
                    string sPrevGenStringViewCodeOnly = string.Empty;
                    string sPrevGenStringViewDescOnly = string.Empty;
                    string sPrevGenStringViewCodeDesc = string.Empty;
                    string sPrevGenStringViewDescCode = string.Empty;

                    iSqlReturn = oTools.GetData(oTools.Native, sSQL, ref dsPrevLevelName, ref sErrMsg);

                    // If the query fails or returns no row, the four prefixes stay empty, so each
                    // path starts with " --> " followed by the new level.
                    if (iSqlReturn != -1)
                    {
                        if (dsPrevLevelName != null)
                        {
                            if (dsPrevLevelName.Tables.Count > 0)
                            {
                                if (dsPrevLevelName.Tables[0].Rows.Count > 0)
                                {
                                    sPrevGenStringViewCodeOnly = dsPrevLevelName.Tables[0].Rows[0]["GEN_STR_DISP_STYLE_CODE"].ToString(); ;
                                    sPrevGenStringViewDescOnly = dsPrevLevelName.Tables[0].Rows[0]["GEN_STR_DISP_STYLE_DESCR"].ToString();
                                    sPrevGenStringViewCodeDesc = dsPrevLevelName.Tables[0].Rows[0]["GEN_STR_DISP_STYLE_CODE_DESCR"].ToString();
                                    sPrevGenStringViewDescCode = dsPrevLevelName.Tables[0].Rows[0]["GEN_STR_DISP_STYLE_DESCR_CODE"].ToString();
                                }
                            }
                        }
                    }

                    sGenDispCode = sPrevGenStringViewCodeOnly + " --> " + sLevelCode;
                    sGenDispDesc = sPrevGenStringViewDescOnly + " --> " + sLevelDesc;
                    sGenDispCodeDesc = sPrevGenStringViewCodeDesc + " --> " + sLevelCode + " (" + sLevelDesc + ")";
                    sGenDispDescCode = sPrevGenStringViewDescCode + " --> " + sLevelDesc + " (" + sLevelCode + ")";
                }


                // Picks which of the four paths becomes the main view string. A negative style
                // falls back to the code (description) form, and a style above 3 leaves the string
                // empty.
                if (iGenDispStyle > -1)
                {
                    if (iGenDispStyle == 0)//Code
                    {
                        sGenStringViewCodeOnly = sGenDispCode;
                    }
                    else if (iGenDispStyle == 1)//Desc
                    {
                        sGenStringViewCodeOnly = sGenDispDesc;
                    }
                    else if (iGenDispStyle == 2)// code(desc)
                    {
                        sGenStringViewCodeOnly = sGenDispCodeDesc;
                    }
                    else if (iGenDispStyle == 3)//Desc(code)
                    {
                        sGenStringViewCodeOnly = sGenDispDescCode;
                    }
                }
                else
                {
                    sGenStringViewCodeOnly = sGenDispCodeDesc;
                }

                //Create ListofValue Genealogy for Specific Object.
                //For document its 0. For Task its 1.
                sTempCode = sLevelCode + " (" + sLevelDesc + ")";
                // These two strings always use the code (description) and description (code)
                // forms, whatever the display style.
                sTempDesc = sLevelDesc + " (" + sLevelCode + ")";

                // Each type branch first counts objects of type oObject already filed under the
                // parent key. A result of 1 blocks creation and builds an error from a message and
                // a type caption. A result of 0, or -1 on error, lets the command be queued.
                if (iGenealogyType == (int)Shared.Enumerators.Objects.Document)
                {
                    if (CheckObjectExistsUnderALevel(iDefGenoKey, (int)oObject, ref sInfoMsg) == 1)
                    {
                        sErrCreation = WMsg.MsgManager.GetMessage("M_9190") + " " + WMsg.MsgManager.GetCaptions("M_8081").ToLower() + ".";
                    }
                    else
                    {
                        // The argument order is: parent key, server id, object type, level number,
                        // code, description, a type flag, the chosen view string, the four paths,
                        // the style string, and the two fixed forms. Only the type flag differs
                        // between the branches.
                        alSQL.Add(  "*, " +
                                        "CREATE_LEVEL_LOV " +
                                        iDefGenoKey + "," +
                                        oTools.ServerIDOfLoginURL + "," +
                                        ((int)oObject) + "," +
                                        iLevelNumber.ToString() + "," +
                                        "N'" + oTools.CompileSQL(sLevelCode) + "'," +
                                        "N'" + oTools.CompileSQL(sLevelDesc) + "'," +
                                        "0," +
                                        "N'" + oTools.CompileSQL(sGenStringViewCodeOnly) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCode) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCodeDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDescCode) + "'," +
                                        "N'" + sGenoCodeDesc + "'," +
                                        "N'" + oTools.CompileSQL(sTempCode) + "'," +
                                        "N'" + oTools.CompileSQL(sTempDesc) + "'"
                                        );
                    }
                }
                else if (iGenealogyType == (int)Shared.Enumerators.Objects.Task)
                {
                    if (CheckObjectExistsUnderALevel(iDefGenoKey, (int)oObject, ref sInfoMsg) == 1)
                    {
                        sErrCreation = WMsg.MsgManager.GetMessage("M_9190") + " " + WMsg.MsgManager.GetCaptions("M_8082").ToLower() + ".";
                    }
                    else
                    {
                        // Task is the only branch that passes 1 as the type flag; the other three
                        // pass 0.
                        alSQL.Add(  "*, " +
                                        "CREATE_LEVEL_LOV " +
                                        iDefGenoKey + "," +
                                        oTools.ServerIDOfLoginURL + "," +
                                        ((int)oObject) + "," +
                                        iLevelNumber.ToString() + "," +
                                        "N'" + oTools.CompileSQL(sLevelCode) + "'," +
                                        "N'" + oTools.CompileSQL(sLevelDesc) + "'," +
                                        "1," +
                                        "N'" + oTools.CompileSQL(sGenStringViewCodeOnly) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCode) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCodeDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDescCode) + "'," +
                                        "N'" + sGenoCodeDesc + "'," +
                                        "N'" + oTools.CompileSQL(sTempCode) + "'," +
                                        "N'" + oTools.CompileSQL(sTempDesc) + "'"
                                        );
                    }
                }
                else if (iGenealogyType == (int)Shared.Enumerators.Objects.Part)
                {
                    if (CheckObjectExistsUnderALevel(iDefGenoKey, (int)oObject, ref sInfoMsg) == 1)
                    {
                        sErrCreation = WMsg.MsgManager.GetMessage("M_9190") + " " + WMsg.MsgManager.GetCaptions("M_8083").ToLower() + ".";
                    }
                    else
                    {
                        alSQL.Add(  "*, " +
                                        "CREATE_LEVEL_LOV " +
                                        iDefGenoKey + "," +
                                        oTools.ServerIDOfLoginURL + "," +
                                        ((int)oObject) + "," +
                                        iLevelNumber.ToString() + "," +
                                        "N'" + oTools.CompileSQL(sLevelCode) + "'," +
                                        "N'" + oTools.CompileSQL(sLevelDesc) + "'," +
                                        "0," +
                                        "N'" + oTools.CompileSQL(sGenStringViewCodeOnly) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCode) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCodeDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDescCode) + "'," +
                                        "N'" + sGenoCodeDesc + "'," +
                                        "N'" + oTools.CompileSQL(sTempCode) + "'," +
                                        "N'" + oTools.CompileSQL(sTempDesc) + "'"
                                        );
                    }
                }
                else if (iGenealogyType == (int)Shared.Enumerators.Objects.Project)
                {
                    if (CheckObjectExistsUnderALevel(iDefGenoKey, (int)oObject, ref sInfoMsg) == 1)
                    {
                        sErrCreation = WMsg.MsgManager.GetMessage("M_9190") + " " + WMsg.MsgManager.GetCaptions("M_8086").ToLower() + ".";
                    }
                    else
                    {
                        alSQL.Add(  "*, " +
                                        "CREATE_LEVEL_LOV " +
                                        iDefGenoKey + "," +
                                        oTools.ServerIDOfLoginURL + "," +
                                        ((int)oObject) + "," +
                                        iLevelNumber.ToString() + "," +
                                        "N'" + oTools.CompileSQL(sLevelCode) + "'," +
                                        "N'" + oTools.CompileSQL(sLevelDesc) + "'," +
                                        "0," +
                                        "N'" + oTools.CompileSQL(sGenStringViewCodeOnly) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCode) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispCodeDesc) + "'," +
                                        "N'" + oTools.CompileSQL(sGenDispDescCode) + "'," +
                                        "N'" + sGenoCodeDesc + "'," +
                                        "N'" + oTools.CompileSQL(sTempCode) + "'," +
                                        "N'" + oTools.CompileSQL(sTempDesc) + "'"
                                        );
                    }
                }
                // GetData takes a string array, so the queued list is copied into one. The array
                // is empty when creation was blocked or the type matched no branch; then no
                // command runs and sGenoKey keeps its incoming value.
                string[] sSQL1 = new string[alSQL.Count];
                DataSet dsC = new DataSet();
                alSQL.CopyTo(sSQL1);

                if (sSQL1.Length > 0)
                {
                    // Here success means a return of exactly 1; any other value copies the message
                    // into sErrCreation. The result set is still examined afterwards.
                    if (oTools.GetData(oTools.Native, sSQL1, ref dsC, ref sMessage) != 1)
                        sErrCreation = sMessage;
                    if (dsC != null)
                    {
                        if ((dsC.Tables.Count > 0))
                        {
                            if ((dsC.Tables[0].Rows.Count > 0))
                            {
                                // The new key is read from the GenoKey column of the first
                                // returned row.
                                sGenoKey = oTools.ConvertToInt(dsC.Tables[0].Rows[0]["GenoKey"].ToString());

                            }
                        }
                    }

                    // The log entry is chosen by oObject and records whatever value sGenoKey holds
                    // at this point.
                    if (oObject == Shared.Enumerators.Objects.Document)
                    {
                        oTools.WriteLog(Shared.Enumerators.LogOperations.Genealogy, Shared.Enumerators.Objects.Document, 0, 0, sGenoKey, 0, "New document genealogy created.", ref sInfoMsg);
                    }
                    else if (oObject == Shared.Enumerators.Objects.Task)
                        oTools.WriteLog(Shared.Enumerators.LogOperations.Genealogy, Shared.Enumerators.Objects.Task, 0, 0, sGenoKey, 0, "New task genealogy created.", ref sInfoMsg);
                    else if (oObject == Shared.Enumerators.Objects.Part)
                        oTools.WriteLog(Shared.Enumerators.LogOperations.Genealogy, Shared.Enumerators.Objects.Part, 0, 0, sGenoKey, 0, "Genealogy creation.", ref sInfoMsg);
                    else if (oObject == Shared.Enumerators.Objects.Project)
                        oTools.WriteLog(Shared.Enumerators.LogOperations.Genealogy, Shared.Enumerators.Objects.Project, 0, 0, sGenoKey, 0, "New project genealogy created.", ref sInfoMsg);
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and then logged. A failure while logging is
                // swallowed, so this handler never throws.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.Message.ToString(), ex.Message.ToString(), "CreateGenealogy", this.Name, "Level Manager"); }
                catch { }
            }
        }

        /// <summary>
        /// Counts rows of the given object type that point at iGenoKey. It returns 1 when there is
        /// at least one, 0 when the count is zero or no data came back, and -1 when GetData returns
        /// -1 or an exception occurs. Callers compare the result with 1, so -1 does not block
        /// creation.
        /// </summary>
        private int CheckObjectExistsUnderALevel(int iGenoKey, int iObject, ref string rsErr)
        {
            string[] sSQL = new string[1];
            DataSet ds = new DataSet();
            int iReturn = -1;

            try
            {
                // Each object type maps to the table whose GENO_KEY column links its rows to a
                // level.
                if (iObject == (int)Shared.Enumerators.Objects.Document)
                    sSQL[0] = "*,SELECT COUNT(*) AS ROWCNT FROM DOC_INFO WHERE GENO_KEY=" + iGenoKey;
                else if (iObject == (int)Shared.Enumerators.Objects.Task)
                    sSQL[0] = "*,SELECT COUNT(*) AS ROWCNT FROM WBS_DETAILS WHERE GENO_KEY=" + iGenoKey;
                else if (iObject == (int)Shared.Enumerators.Objects.Part)
                    sSQL[0] = "*,SELECT COUNT(*) AS ROWCNT FROM PART_MASTER WHERE GENO_KEY=" + iGenoKey;
                else if (iObject == (int)Shared.Enumerators.Objects.Project)
                    sSQL[0] = "*,SELECT COUNT(*) AS ROWCNT FROM ORDER_MASTER WHERE GENO_KEY=" + iGenoKey;

                iReturn = oTools.GetData(oTools.Native, sSQL, ref ds, ref rsErr);

                // A GetData return of -1 skips this block and reaches the final return with -1.
                // Any other return goes on to inspect the data set, where every missing piece
                // yields 0.
                if (iReturn != -1)
                {
                    if (ds != null)
                    {
                        if ((ds.Tables.Count > 0))
                        {
                            if ((ds.Tables[0].Rows.Count > 0))
                            {
                                // A count of 3, for example, gives 1, and a count of 0 gives 0.
                                // ROWCNT must parse as an integer, otherwise the catch below
                                // returns -1.
                                if (Convert.ToInt32(ds.Tables[0].Rows[0]["ROWCNT"].ToString()) > 0)
                                {
                                    iReturn = 1;
                                    return iReturn;
                                }
                                else
                                {
                                    iReturn = 0;
                                    return iReturn;
                                }
                            }
                            else
                            {
                                iReturn = 0;
                                return iReturn;
                            }
                        }
                        else
                        {
                            iReturn = 0;
                            return iReturn;
                        }
                    }
                    else
                    {
                        iReturn = 0;
                        return iReturn;
                    }
                }
                return iReturn;
            }
            catch (Exception ex)
            {
                // The exception text is logged and also handed back through rsErr, and -1 marks
                // the failure.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager"); }
                catch { }
                rsErr = ex.Message;
                iReturn = -1;
                return iReturn;
            }
        }

        /// <summary>
        /// Reads the genealogy view type configured for an object type into iGenDispStyle.
        /// CreateGenealogy treats the value as 0 code, 1 description, 2 code (description) and 3
        /// description (code).
        /// </summary>
        public void GetDisplayStyle(ref int iGenDispStyle, int iObject)
        {
            int sqlResult = -1;
            string msg = "";
            string[] SQL = new string[2];
            DataSet dsGenViewCode = new DataSet();

            try
            {
                //Get Genealogy View Style for the level
                SQL[0] = "*, SELECT OBJECT, VIEW_TYPE FROM GENEALOGY_VIEW_SETTINGS WHERE OBJECT = " + iObject + "";
                sqlResult = oTools.GetData(oTools.Native, SQL, ref dsGenViewCode, ref msg);
                // Any return other than 1 shows a warning and leaves iGenDispStyle unchanged. If
                // no row matches the object type, the value is also left as passed in.
                if (sqlResult != 1)
                {
                    MessageBox.Show(msg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (dsGenViewCode != null)
                {
                    if (dsGenViewCode.Tables.Count > 0)
                    {
                        if (dsGenViewCode.Tables[0].Rows.Count > 0)
                        {
                            // Only the first matching row is used. A VIEW_TYPE that is not an
                            // integer throws here, and the catch below shows the error while
                            // keeping the earlier value.
                            iGenDispStyle = Convert.ToInt32(dsGenViewCode.Tables[0].Rows[0]["VIEW_TYPE"].ToString());
                        }
                    }
                }

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Returns the table names that the OLE DB provider reports for the connection, in
        /// schema-row order, or null on any failure.
        /// </summary>
        private string[] GetExcelSheetNameusingOledb(ref System.Data.OleDb.OleDbConnection oOldbConnection)
        {
            DataTable sheets = null;
            try
            {

                // Null restrictions ask for every table the provider exposes. GetOleDbSchemaTable
                // needs an open connection; when it throws, the catch returns null.
                sheets = oOldbConnection.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, null);

                if (sheets == null)
                {
                    return null;
                }

                // The array is sized to the schema row count and filled in the same order, so
                // every slot gets a name.
                var sheetNames = new string[sheets.Rows.Count];

                var nr = 0;
                foreach (DataRow dr in sheets.Rows)
                {
                    sheetNames[nr] = dr["TABLE_NAME"].ToString();
                    nr++;
                }
                return sheetNames;
            }
            catch
            {
                return null;
            }
            finally
            {
                // The names are plain strings copied out of the rows, so the schema table can be
                // disposed once they are read. The finally block runs on the normal and the null
                // returns alike.
                if (sheets != null)
                {
                    sheets.Dispose();
                }
            }
        }
        /// <summary>
        /// Disposes the designer's component container only when called through Dispose (disposing
        /// is true), then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
