/*
 * Three check-state handlers for the default-properties grid mirror a checked focused row into
 * rows of the first table of oDsDefaultProperties, each keyed by a fixed FIELD_NAME. Each commits
 * the grid's pending edit and reads the selected row's COLUMN_VALUE. When that value is "1", it
 * sets COLUMN_VALUE to "1" on the matching rows, then refreshes the focused view. Values are only
 * ever set to "1" here, never cleared. Exceptions go to oTools.ErrorLog, and a failure while
 * logging is swallowed, so no exception escapes a handler.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Shared;

namespace LevelManager
{
    public partial class frmDefaultProperties : Form
    {
        /// <summary>
        /// Copies a checked value into the RECEIPT_DETAILS row or rows of the properties table.
        /// </summary>
        private void richkReceiptDetails_CheckStateChanged(object sender, EventArgs e)
        {
            // PostEditor must run first so the check change reaches the data row; otherwise
            // COLUMN_VALUE would still hold the value from before the click.
            try
            {
                ((GridView)gridControlDefaultProperties.FocusedView).PostEditor();
                DataRow FocusedDataRow = null;
                GridView gridView = (GridView)gridControlDefaultProperties.FocusedView;
                // With a null view or no rows nothing is changed, but the refresh below still
                // runs.
                if ((gridView != null) && gridView.RowCount > 0)
                {
                    // Only the first selected row handle is used, even if several rows are
                    // selected.
                    FocusedDataRow = gridView.GetDataRow(gridView.GetSelectedRows()[0]);
                    // Example: the selected row holds "1", so each RECEIPT_DETAILS row becomes
                    // "1"; with "0" the table is left as it was.
                    if (FocusedDataRow["COLUMN_VALUE"].ToString() == "1")
                    {
                        // Every row is scanned, so if several rows share the key, all of them are
                        // set.
                        foreach (DataRow row in oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (row["FIELD_NAME"].ToString() == "RECEIPT_DETAILS")
                            {
                                row["COLUMN_VALUE"] = "1";
                            }
                        }
                    }
                }
                // Redraws the view so the rows changed above show in the grid.
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                // The inner try keeps an error raised by the logger itself from leaving the event
                // handler.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same steps as the receipt handler, applied to rows keyed ENABLE_FILE_EDIT.
        /// </summary>
        private void richkEnableFileEdit_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ((GridView)gridControlDefaultProperties.FocusedView).PostEditor();
                DataRow FocusedDataRow = null;
                GridView gridView = (GridView)gridControlDefaultProperties.FocusedView;
                if ((gridView != null) && gridView.RowCount > 0)
                {
                    FocusedDataRow = gridView.GetDataRow(gridView.GetSelectedRows()[0]);
                    if (FocusedDataRow["COLUMN_VALUE"].ToString() == "1")
                    {
                        foreach (DataRow row in oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (row["FIELD_NAME"].ToString() == "ENABLE_FILE_EDIT")
                            {
                                row["COLUMN_VALUE"] = "1";
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same steps again, applied to rows keyed USE_AUTO_NUM.
        /// </summary>
        private void richkProjUseAutoNum_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ((GridView)gridControlDefaultProperties.FocusedView).PostEditor();
                DataRow FocusedDataRow = null;
                GridView gridView = (GridView)gridControlDefaultProperties.FocusedView;
                if ((gridView != null) && gridView.RowCount > 0)
                {
                    FocusedDataRow = gridView.GetDataRow(gridView.GetSelectedRows()[0]);
                    if (FocusedDataRow["COLUMN_VALUE"].ToString() == "1")
                    {
                        foreach (DataRow row in oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (row["FIELD_NAME"].ToString() == "USE_AUTO_NUM")
                            {
                                row["COLUMN_VALUE"] = "1";
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try
                {
                    // Logs under the form's Name with the fixed source "LevelManager", like the
                    // other handlers.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager");
                }
                catch
                {
                }
            }
        }

    }
}
