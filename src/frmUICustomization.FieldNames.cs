/*
 * Holds, in a static class nested in the form, the string keys for the fields that UI
 * customization works with. The keys are grouped by the kind of record they describe: tasks,
 * documents, parts, systems, system parts and external agency transmittals. Each value is an
 * upper-case identifier kept exactly as spelled, so any code that compares against one must use
 * the same text.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Utilities;
using WBizLogics;
using static LevelManager.frmUICustomization;

namespace LevelManager
{
    public partial class frmUICustomization : Form
    {
        /// <summary>
        /// Each member is an internal const, so only code in this assembly can read it and its
        /// value is fixed at compile time.
        /// </summary>
        public static class UICustomizationFields
        {
            /// <summary>
            /// The serial number key stands apart from the grouped keys that follow.
            /// </summary>
            internal const string SerialNo = "SLNO";

            /// <summary>
            /// Task keys, led by a genealogy string key in the same way that the document, part and
            /// system part groups below each begin with their own.
            /// </summary>
            internal const string TaskGenealogy = "TASK_GENEALOGY_STRING";
            internal const string TaskRevision = "TASK_REVNO";
            internal const string TaskCode = "TASK_CODE";
            internal const string TaskStatus = "STATUS";
            internal const string TaskPriority = "PRIORITY";
            internal const string PercentageofCompletion = "PERCENT_COMPLETED";
            internal const string Budgetedduration = "BUDGETED_DURATION";
            internal const string BudgetedCost = "BUDGETED_COST";
            internal const string CustomerWeightage = "CUST_WEIGHTAGE";
            internal const string MilestoneTask = "IS_MILESTONE";
            internal const string CustomerSchedule = "IS_CUST_SCH";
            internal const string Checklist = "CHECK_LIST_DESC";

            /// <summary>
            /// Document keys, covering numbering, origin, approval requirement and workflow team.
            /// </summary>
            internal const string DocumentGenealogy = "DOC_GENEALOGY_STRING";
            internal const string DocumentTask = "IS_DOCUMENTTASK";
            internal const string DocumentNo = "DOC_NO";
            internal const string SheetNo = "SHEET_NO";
            internal const string ClientDocumentNo = "CLIENT_DOC_NO";
            internal const string VendorDocumentNo = "VENDOR_DOC_NO";
            /// <summary>
            /// Has the same value as ApprovalRequirementDescription further down, so either name
            /// gives the same key.
            /// </summary>
            internal const string ApprovalRequirementCode = "APR_REQ_DESC";
            internal const string OriginType = "DOC_ORG_DESC";
            internal const string OriginName = "ORIGIN_NAME";
            internal const string WorkflowTeam = "WF_TEAM_NAME";

            /// <summary>
            /// The part group holds only this genealogy key.
            /// </summary>
            internal const string PartGenealogy = "PART_GENEALOGY_STRING";

            /// <summary>
            /// System keys: code, description, identifier, unit of measure and quantity.
            /// </summary>
            internal const string SystemCode = "GROUP_CODE";
            internal const string SystemDescription = "GROUP_DESC";
            internal const string SystemIdentifier = "SI_NO";
            internal const string UOM = "UOM";
            internal const string Quantity = "QTY";

            /// <summary>
            /// System part keys, including approval status codes in separate internal and client
            /// forms.
            /// </summary>
            internal const string SystemPartGenealogy = "SYS_PART_GENEALOGY_STRING";
            internal const string PartNumber = "PART_NO";
            internal const string PartDescription = "PART_DESCR";
            internal const string AreaCode = "AREA_CODE";
            internal const string AreaDescription = "AREA_DESCRIPTION";
            internal const string ApprovalStatusCode_Internal = "APP_STAT_CODE";
            internal const string ApprovalStatusCode_Client = "CLIENT_CODE";
            internal const string ApprovalStatusDescription = "DISCRIPTION";
            internal const string ClientReference = "CLIENT_REF";
            internal const string Receivedbackon = "RECIVE_BACK_ON";
            internal const string ApprovalRequirementDescription = "APR_REQ_DESC";
            internal const string RevisionRequired = "REV_REQ";

            /// <summary>
            /// External agency transmittal keys, together with the internal approval and revision
            /// keys.
            /// </summary>
            internal const string ExternalAgencyTransmittalNo = "EXT_AGENCY_TRN_NO";
            internal const string ExternalAgencyTransmittalReceiptdate = "EXT_AGENCY_TRN_RCPT_DATE";
            internal const string InternalApprovalStatusCode = "INT_APPR_STATUS_CODE";
            internal const string ExpectedReceiptDate = "EXPECTED_RCPT_DATE";
            internal const string RevisionRequired_Internal = "REV_REQ_INTERNAL";

            /// <summary>
            /// The task name key sits after all the groups instead of with the task keys above.
            /// </summary>
            internal const string TaskName = "TASK_NAME";
        }
    }
}
