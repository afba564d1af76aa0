/*
 * Declares, inside the partial form, a static holder of column-name string constants and an enum
 * naming views with fixed negative values; neither holds state nor runs code.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;


using WSecurity;
using Utilities;
using Search;
using System.Security.Cryptography;
using System.Data.Common;
using System.IO.Compression;
using System.Security.Cryptography;
using CustomProperties;
using RevisionManagement;
using System.Media;
using Nucleus_GateWay;
using System.Web.UI.WebControls;
using Workflow;
using WBizLogics;
using Form = System.Windows.Forms.Form;
using System.Net.Http;
using static LevelManager.frmDefaultProperties;

namespace LevelManager
{
    public partial class frmDefaultProperties : Form
    {
        /// <summary>
        /// Because these are const, their values are copied into calling code at compile time, so
        /// changing one needs every user recompiled.
        /// </summary>
        public static class DefaultColumnsDocuments
        {
            public const string Section = "SECTION";
            public const string PropertyName = "PROPERTY_NAME";
            public const string ColumnValue = "COLUMN_VALUE";
            public const string FiledName = "FIELD_NAME";
            public const string IsLink = "IS_LINK";
            public const string SelectedID = "SELECTED_ID";
            public const string Visibile = "IS_VISIBLE";

        }
        /// <summary>
        /// Each member has an explicit negative value, listed out of numeric order, so casts and
        /// stored numbers depend on these values, not on position; default(DefaultViews) is 0,
        /// which matches no member.
        /// </summary>
        public enum DefaultViews
        {
            Modified = -2,
            Advanced_View = -1,
            Default_View = -3,
            Ramp_View = -4,
            Thumbnail_View = -5, 
        }
    }
}
