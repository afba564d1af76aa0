/*
 * Loads, filters and binds the default-property rows of a genealogy level form, and sets which
 * correspondence editors can be changed. One AddProperties overload queries
 * OBJECT_DEFAULTPROPERTIES for an object and adds value, selection and visibility columns that the
 * query does not return. It then filters to visible rows, picks localized caption columns and
 * binds the filtered view to the grid. The other overload appends single rows to that same table,
 * so the query overload must run first. GetCorrespondence reads both the GENEALOGY table and the
 * GENO_CORRES row of oDsDefaultProperties to lock or unlock the correspondence controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Controls ;
using DevExpress.XtraGrid.Columns;

namespace LevelManager
{
	public partial class frmDefaultProperties : System.Windows.Forms.Form
	{
		private void GetCorrespondence()
		{
			try
			{
				string[] arraySQL = new string[1];
				string[] arrayTable = new string[1];
				DataSet dsTemp = new DataSet();
				DataSet dsDP = new DataSet();
				string sErrorDescription = string.Empty;
				int iRowSql = -1;

				// Counts genealogy rows whose parent is this GenealogyID; a count of 3 makes the
				// correspondence text box read-only, a count of 0 makes it editable.
				arraySQL[0] = "*,SELECT COUNT(*) LEVELCOUNT FROM GENEALOGY WHERE PARENT_GENO_KEY = " + GenealogyID.ToString();
				iRowSql =  oTools.GetData(oTools.Native, arraySQL, ref dsTemp, ref sErrorDescription);
				// A GetData result of -1 skips the count check, leaving the text box's ReadOnly
				// state as it was.
				if(iRowSql!=-1)
				{
					if(dsTemp!=null && dsTemp.Tables.Count>0 && dsTemp.Tables[0].Rows.Count>0)
					{
						if(Convert.ToInt32(dsTemp.Tables[0].Rows[0]["LEVELCOUNT"].ToString()) > 0)
						{	
							this.richCorrespondance.ReadOnly = true;
						}
						else
						{
							this.richCorrespondance.ReadOnly = false;
						}
					}
				}				
				if(oDsDefaultProperties!= null)
				{
					// Filtering a copy leaves the "IS_VISIBLE <> 0" RowFilter on the original
					// DefaultView, which the grid is bound to, untouched.
					DataSet dsCopy = oDsDefaultProperties.Copy();
					dsCopy.Tables[0].DefaultView.RowFilter = "FIELD_NAME='GENO_CORRES'";
					DataTable dtCorre = dsCopy.Tables[0].DefaultView.ToTable();
					if(dtCorre!=null && dtCorre.Rows.Count>0)
					{
						// Only the values 0 and 1 change anything: 0 locks the editors and
						// disables their first buttons, and 1 unlocks them. An empty or other
						// numeric value leaves them as they are, and a non-numeric value throws
						// into the catch.
						if (dtCorre.Rows[0]["COLUMN_VALUE"].ToString() != string.Empty && Convert.ToInt32(dtCorre.Rows[0]["COLUMN_VALUE"].ToString())== 0)
						{
							this.riicboCorrespondanceOption.ReadOnly = true;
							this.rpiReplyCorresGenealogy.ReadOnly = true;
							this.rpiReplyCorresGenealogy.Buttons[0].Enabled = false;
							this.rpiWrenchcorrMailTemplate.ReadOnly = true;
							this.rpiWrenchcorrMailTemplate.Buttons[0].Enabled = false;
							this.rpiCorreSource.ReadOnly = true;
						}
						else if (dtCorre.Rows[0]["COLUMN_VALUE"].ToString() !=string.Empty && Convert.ToInt32(dtCorre.Rows[0]["COLUMN_VALUE"].ToString())== 1)
						{
							this.riicboCorrespondanceOption.ReadOnly = false;
							this.rpiReplyCorresGenealogy.ReadOnly = false;
							this.rpiReplyCorresGenealogy.Buttons[0].Enabled = true;
							this.rpiWrenchcorrMailTemplate.ReadOnly = false;
							this.rpiWrenchcorrMailTemplate.Buttons[0].Enabled = true;
							this.rpiCorreSource.ReadOnly = false;
						}
						
					}
				}				
			}
			catch(Exception e1)
			{
				try
				{
					// A failure while logging is swallowed so the message box still appears.
					oTools.ErrorLog(e1.ToString(),  e1.Message , "",this.Name ,"LevelManager" );   
				}
				catch{}
                MessageBox.Show(e1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// AcceptChanges right after adding marks the new row as unchanged rather than added;
		/// IS_VISIBLE is not assigned here.
		/// </summary>
		private void AddProperties( string Section, string PropertyName, string ColumnValue, string FieldName, int IsLink, string SelectedID)
		{
			DataRow drNew = oDsDefaultProperties.Tables[0].NewRow();
			drNew["SECTION"] = Section;
			drNew["PROPERTY_NAME"] = PropertyName;
			drNew["COLUMN_VALUE"] = ColumnValue;
			drNew["FIELD_NAME"] = FieldName;
			drNew["IS_LINK"] = IsLink;
			drNew["SELECTED_ID"]=SelectedID;
			oDsDefaultProperties.Tables[0].Rows.Add(drNew);
			oDsDefaultProperties.AcceptChanges();
		}

		private void AddProperties(int iObjectId,string sObjectType)
		{
			string sErrorDescription = string.Empty;
			string[] arraySQL = new string[1];
			try
			{
				// Single quotes in the object type are doubled so it stays inside the N'' literal,
				// while iObjectId, an int, goes in as digits. Password rows are always excluded,
				// and for "PRJ" PROJECT_TYPE_ID rows are excluded too.
				arraySQL[0] = "*,SELECT SECTION, FIELD_NAME, PROPERTY_NAME, IS_LINK, PROPERTY_NAME_ES,PROPERTY_NAME_ZH_CN,PROPERTY_NAME_JA,\r\n                       PROPERTY_NAME_DE,PROPERTY_NAME_PT,PROPERTY_NAME_RU,PROPERTY_NAME_FR,PROPERTY_NAME_HI, SECTION_ES,SECTION_ZH_CN,SECTION_JA,\r\n                       SECTION_DE,SECTION_PT,SECTION_RU,SECTION_FR,SECTION_HI FROM OBJECT_DEFAULTPROPERTIES WHERE OBJECT_ID=" + iObjectId + " AND OBJECT_TYPE=N'" + (sObjectType ?? string.Empty).Replace("'", "''") + "'" ;
				if (sObjectType == "PRJ")
				{
					arraySQL[0] = arraySQL[0] +" and FIELD_NAME NOT IN('PROJECT_TYPE_ID','Password')";
				}
				else 
					arraySQL[0] = arraySQL[0] +" and FIELD_NAME NOT IN('Password')";
				
				
				oTools.GetData(oTools.Native,arraySQL,ref oDsDefaultProperties,ref sErrorDescription);
				// These three columns are not in the SELECT, so they are added after loading and
				// hold no values for the loaded rows.
				oDsDefaultProperties.Tables[0].Columns.Add("COLUMN_VALUE",typeof(string));
				oDsDefaultProperties.Tables[0].Columns.Add("SELECTED_ID",typeof(string));
				oDsDefaultProperties.Tables[0].Columns.Add("IS_VISIBLE", typeof(int));

				oDsDefaultProperties.AcceptChanges();
				
				
				// The grid shows only rows passing this filter on the added IS_VISIBLE column, so
				// whatever fills that column decides which properties appear.
				oDsDefaultProperties.Tables[0].DefaultView.RowFilter="IS_VISIBLE <> 0";
				
						

				// code added for localization
				switch(oTools.Locale.ToUpper() )
				{ 
					case "ES":
							gridColumnProperty.FieldName="PROPERTY_NAME_ES";
							gridColumnSection.FieldName = "SECTION_ES";
						break;
					case "JA":
						gridColumnProperty.FieldName="PROPERTY_NAME_JA";
						gridColumnSection.FieldName = "SECTION_JA";
						break;
					case "DE":
						gridColumnProperty.FieldName="PROPERTY_NAME_DE";
						gridColumnSection.FieldName = "SECTION_DE";
						break;
					case "PT":
						gridColumnProperty.FieldName="PROPERTY_NAME_PT";
						gridColumnSection.FieldName = "SECTION_PT";
						break;
					case "RU":
						gridColumnProperty.FieldName="PROPERTY_NAME_RU";
						gridColumnSection.FieldName = "SECTION_RU";
						break;
					case "FR":
						gridColumnProperty.FieldName="PROPERTY_NAME_FR";
						gridColumnSection.FieldName = "SECTION_FR";
						break;
					case "HI":
						gridColumnProperty.FieldName="PROPERTY_NAME_HI";
						gridColumnSection.FieldName = "SECTION_HI";
						break;
					case "ZH":
						gridColumnProperty.FieldName="PROPERTY_NAME_ZH_CN";
						gridColumnSection.FieldName = "SECTION_ZH_CN";
						break;
					default:
							gridColumnProperty.FieldName="PROPERTY_NAME";
							gridColumnSection.FieldName = "SECTION";
						break;

				}
				// Binding the DefaultView rather than the table keeps the IS_VISIBLE filter in
				// effect in the grid.
				gridControlDefaultProperties.DataSource = oDsDefaultProperties.Tables[0].DefaultView;

			}
			catch(Exception eX)
			{

				// Errors here are only logged with no message shown, so a failure before the
				// binding leaves the grid unbound.
				try
				{
					oTools.ErrorLog(eX.ToString(), eX.Message, "AddProperties", this.Name, "LevelManager");
				}
				catch { }
			}
		}
	}
}
