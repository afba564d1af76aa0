// Stand-in for the DevExpress WinForms controls (a commercial library that cannot be had here),
// built on System.Windows.Forms. This file: DevExpress.XtraGrid. GridControl shows its MainView
// (a GridView) through a DataGridView bound to the data's DataView: a row handle is the row's index
// in that DataView. Cells are painted through the columns' repository items and edited through
// their editors (ColumnView.ActiveEditor); GridControl can also export the view to a file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }

    /// <summary>
    /// This control is empty and GridControl never adds it to its controls, so no navigator ever
    /// appears. DevExpress shows record navigation buttons at the bottom of the grid when
    /// UseEmbeddedNavigator is set.
    /// </summary>
    public class ControlNavigator : Control { }

    /// <summary>
    /// Level nodes are only stored. GridControl binds and shows MainView alone, so a RelationName
    /// brings up no detail view. DevExpress shows detail views for these relations under the master
    /// rows.
    /// </summary>
    public class GridLevelNode
    {
        public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
        internal GridLevelNodeCollection Nodes { get; }
    }

    public class GridLevelNodeCollection : IEnumerable<GridLevelNode>
    {
        readonly List<GridLevelNode> list = new List<GridLevelNode>();
        public void AddRange(GridLevelNode[] nodes) => list.AddRange(nodes);
        public IEnumerator<GridLevelNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class GridLevelTree { public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection(); }

    public class ViewRepositoryCollection : IEnumerable<BaseView>
    {
        readonly GridControl owner;
        readonly List<BaseView> list = new List<BaseView>();
        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }
        public void AddRange(BaseView[] views)
        {
            foreach (var v in views) if (!list.Contains(v)) { list.Add(v); if (v.GridControl == null) v.GridControl = owner; }
        }
        public IEnumerator<BaseView> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    /// <summary>The DataGridView that GridControl shows; it takes the focus on a click on a cell and reports the click to the view.</summary>
    internal sealed class DxDataGridView : DataGridView
    {
        internal Action<DataGridView.HitTestInfo, bool, Point> CellDown;
        internal Action<Keys> Key;
        internal Action<char> Char;

        internal GridControl Owner;

        public DxDataGridView()
        {
            DoubleBuffered = true;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Mono's DataGridView clears its current cell here; the view keeps its focused row.
            bool was = Owner.Binding;
            Owner.Binding = true;
            try { base.OnBindingContextChanged(e); } finally { Owner.Binding = was; }
            if (!was) Owner.Current?.SyncFocus();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var hit = HitTest(e.X, e.Y);
            bool wasCurrent = CurrentCell != null && hit.RowIndex == CurrentCell.RowIndex && hit.ColumnIndex == CurrentCell.ColumnIndex;
            if (hit.Type == DataGridViewHitTestType.Cell) Focus();
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && hit.Type == DataGridViewHitTestType.Cell) CellDown?.Invoke(hit, wasCurrent, PointToScreen(e.Location));
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Keys typed into an open editor pass through here too; they belong to the editor.
            if ((keyData == Keys.F2 || keyData == Keys.Space) && Focused) { Key?.Invoke(keyData); return true; }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar)) Char?.Invoke(e.KeyChar);
        }
    }

    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DxDataGridView Grid = new DxDataGridView();
        internal DataView Data;
        internal bool Binding;
        object dataSource;
        BaseView mainView;
        ToolTipController toolTip;
        int init;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            Grid.Owner = this;
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.AllowUserToResizeRows = false;
            Grid.RowHeadersVisible = false;
            Grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            Grid.VirtualMode = true;
            Grid.CellValueNeeded += (s, e) => Current?.OnValueNeeded(e);
            Grid.ColumnHeaderMouseClick += (s, e) => Current?.OnHeaderClick(e);
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.MultiSelect = false;
            Grid.BackgroundColor = SystemColors.Window;
            Grid.BorderStyle = BorderStyle.None;
            Grid.CellFormatting += (s, e) => Current?.OnCellFormatting(e);
            Grid.CellPainting += (s, e) => Current?.OnCellPainting(e);
            Grid.CurrentCellChanged += (s, e) => Current?.OnCurrentCellChanged();
            Grid.RowValidating += (s, e) => { if (e.RowIndex == Current?.focusedHandle) Current.OnRowValidating(e); };
            // Mono's DataGridView does not validate its row when it loses the focus; the row is validated then, too.
            Grid.Validating += (s, e) => Current?.OnRowValidating(e);
            Grid.Scroll += (s, e) => Current?.CloseEditor(true);
            Grid.DataError += (s, e) => e.ThrowException = false;
            // Mono's DataGridView begins its own edit on a click or key even in EditProgrammatically
            // mode; its text box would keep what is typed from the data. Cells use the columns' editors.
            Grid.CellBeginEdit += (s, e) => e.Cancel = true;
            Grid.Click += (s, e) => { OnClick(e); Current?.RaiseClick(); };
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.MouseDown += (s, e) => OnMouseDown(e);
            Grid.MouseUp += (s, e) => OnMouseUp(e);
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.Leave += (s, e) => BeginInvokeIfCreated(() => { if (!Grid.ContainsFocus) Current?.RaiseLostFocus(); });
            Grid.CellDown = (hit, wasCurrent, screen) => Current?.OnCellDown(hit.RowIndex, hit.ColumnIndex, wasCurrent, screen);
            Grid.Key = k => Current?.OnKey(k);
            Grid.Char = ch => Current?.OnChar(ch);
            Controls.Add(Grid);
        }

        internal GridView Current => mainView as GridView;

        internal void BeginInvokeIfCreated(Action a) { if (IsHandleCreated) BeginInvoke(a); }

        /// <summary>A DataView, DataTable or DataSet (its first table).</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                Current?.CloseEditor(false);
                if (Data != null) Data.ListChanged -= OnListChanged;
                dataSource = value;
                // Only a DataView, a DataTable, a DataSet (always its first table) or an
                // IListSource whose list is a DataView gives rows. Any other list, such as a
                // List<T>, leaves Data null and the grid empty. DevExpress binds any IList or
                // IListSource and picks a DataSet's table through DataMember.
                Data = value is DataView dv ? dv : value is DataTable dt ? dt.DefaultView
                    : value is DataSet ds && ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : (value as IListSource)?.GetList() as DataView;
                if (Data != null) Data.ListChanged += OnListChanged;
                Bind();
            }
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                if (mainView == value) return;
                Current?.CloseEditor(true);
                mainView = value;
                if (value != null) { value.GridControl = this; ViewCollection.AddRange(new[] { value }); }
                Bind();
            }
        }

        public BaseView DefaultView => mainView;
        public BaseView FocusedView => mainView;
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ViewRepositoryCollection ViewCollection { get; }

        public ToolTipController ToolTipController
        {
            get => toolTip;
            set { if (toolTip == value) return; toolTip?.Detach(Grid); toolTip = value; toolTip?.Attach(this, Grid); }
        }

        /// <summary>
        /// Any point inside the control gives the main view, and any point outside gives null.
        /// DevExpress returns the view actually under the point, which may be a detail view.
        /// </summary>
        public BaseView GetViewAt(Point pt) => ClientRectangle.Contains(pt) ? mainView : null;
        public void RefreshDataSource() => Bind();

        void ISupportInitialize.BeginInit() => init++;
        void ISupportInitialize.EndInit() { if (--init <= 0) { init = 0; Bind(); } }

        void OnListChanged(object sender, ListChangedEventArgs e) => Current?.OnDataChanged(e.ListChangedType == ListChangedType.ItemChanged ? e.NewIndex : -1);

        internal void Bind()
        {
            if (init > 0) return;
            var view = Current;
            Binding = true;
            try
            {
                Grid.RowCount = 0;
                Grid.Columns.Clear();
                if (view == null) return;
                view.BindTo(Grid, Data);
            }
            finally { Binding = false; }
            view.SyncFocus();
        }

        // ------------------------------------------------------------ export of the main view

        /// <summary>Writes the main view as an Excel 2003 XML workbook (Excel opens it as .xls).</summary>
        public void ExportToXls(string filePath)
        {
            // For ExportToXls, DevExpress writes a binary Excel workbook. This stub instead writes
            // the XML spreadsheet text, encoded as UTF-8, under the same file name.
            var (heads, rows) = ExportTable();
            var x = new StringBuilder("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Sheet1\"><Table>\r\n");
            foreach (var row in new[] { heads.Cast<object>().ToArray() }.Concat(rows))
            {
                x.Append("<Row>");
                foreach (var v in row)
                    x.Append("<Cell><Data ss:Type=\"").Append(IsNumber(v) ? "Number" : "String").Append("\">")
                     .Append(SecurityElement.Escape(Convert.ToString(v, IsNumber(v) ? CultureInfo.InvariantCulture : CultureInfo.CurrentCulture))).Append("</Data></Cell>");
                x.Append("</Row>\r\n");
            }
            x.Append("</Table></Worksheet></Workbook>\r\n");
            File.WriteAllText(filePath, x.ToString(), new UTF8Encoding(false));
        }

        (string[] heads, List<object[]> rows) ExportTable()
        {
            var view = mainView as ColumnView;
            var cols = view == null ? new List<GridColumn>() : view.VisibleColumns().ToList();
            if (cols.Count == 0 && view != null) cols = view.Columns.Cast<GridColumn>().ToList();
            if (cols.Count == 0 && Data != null)
                cols = Data.Table.Columns.Cast<DataColumn>().Select(dc => new GridColumn { FieldName = dc.ColumnName }).ToList();
            var rows = new List<object[]>();
            if (Data != null)
                for (int h = 0; h < Data.Count; h++)
                    rows.Add(cols.Select(c =>
                    {
                        object v = XtraTreeList.TreeList.ReadField(Data[h].Row, c.FieldName);
                        var item = (view as GridView)?.ItemFor(h, c, v) ?? c.ColumnEdit;
                        if (item is RepositoryItemCheckEdit chk) return chk.StateOf(v) == CheckState.Checked ? "1" : "0";
                        if (item != null) return item.GetDisplayText(v);
                        return IsNumber(v) ? v : ValueUtil.Text(v);
                    }).ToArray());
            return (cols.Select(c => c.Caption).ToArray(), rows);
        }

        static bool IsNumber(object v) => v is int || v is long || v is short || v is byte || v is decimal || v is double || v is float;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// The grid view here reads only AllowEdit, ReadOnly, AllowSort and AllowSize; the other
    /// options are stored only. For example, a column with AllowFocus false still takes the focus
    /// here, which DevExpress prevents.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>
    /// These options are stored only, like the column's FilterMode, because this grid has no
    /// filtering. DevExpress lets the user filter rows by a column's values by default.
    /// </summary>
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>A grid column. A new column is hidden (VisibleIndex -1) until Visible or VisibleIndex is set.</summary>
    public class GridColumn
    {
        internal ColumnView View;
        string caption, fieldName = "";
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;

        public GridColumn() { }

        public string Caption { get => string.IsNullOrEmpty(caption) ? fieldName : caption; set { caption = value; Changed(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Changed(); } }
        public string Name { get; set; }
        public int Width { get => width; set { width = Math.Max(1, value); Changed(); } }
        public int MinWidth { get; set; } = 20;
        public int MaxWidth { get; set; }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = Math.Max(-1, value); Changed(); } }
        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View == null ? 0 : View.Columns.Cast<GridColumn>().Count(c => c.Visible)) : -1;
                Changed();
            }
        }
        /// <summary>Cells take their editor when painted or edited, so a new one needs no rebuild of the columns.</summary>
        public RepositoryItem ColumnEdit { get => columnEdit; set { if (columnEdit == value) return; columnEdit = value; View?.Grid?.Invalidate(); } }
        /// <summary>
        /// This appearance is stored only, and cells are painted in the DataGridView's own style.
        /// DevExpress applies it to the column's cells.
        /// </summary>
        public AppearanceObjectEx AppearanceCell { get; } = new AppearanceObjectEx();
        public ColumnFilterMode FilterMode { get; set; }
        public DevExpress.XtraGrid.Columns.OptionsColumn OptionsColumn { get; } = new DevExpress.XtraGrid.Columns.OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }

        void Changed() => View?.OnColumnsChanged();
    }

    public class GridColumnCollection : IEnumerable
    {
        readonly ColumnView view;
        readonly List<GridColumn> list = new List<GridColumn>();
        internal GridColumnCollection(ColumnView view) { this.view = view; }

        /// <summary>The column bound to a field (compared without case), or the column of that Name.</summary>
        public GridColumn this[string fieldName] =>
            list.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase)) ?? list.FirstOrDefault(c => c.Name == fieldName);
        public GridColumn this[int index] => list[index];
        public int Count => list.Count;
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        internal void Add(GridColumn c) { if (list.Contains(c)) return; c.View = view; list.Add(c); view.OnColumnsChanged(); }
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        internal GridColumn Column { get; }
        internal ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly ColumnView view;
        readonly List<GridColumnSortInfo> list = new List<GridColumnSortInfo>();
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public void AddRange(GridColumnSortInfo[] infos) { list.AddRange(infos); view.ApplySort(); }
        public IEnumerator<GridColumnSortInfo> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedCell, ShowOnlyInEditor }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; } = "";
    }
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, string errorText) { RowHandle = rowHandle; ErrorText = errorText; }
        public int RowHandle { get; }
        public string ErrorText { get; set; }
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
    public delegate void InvalidRowExceptionEventHandler(object sender, InvalidRowExceptionEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        public GridControl GridControl { get => grid; set => grid = value; }
        public string Name { get; set; }
        /// <summary>The DataView the view shows (a DataTable's DefaultView when a table was given).</summary>
        public object DataSource => grid?.Data;
        public event EventHandler Click;
        public event EventHandler LostFocus;

        public virtual void PostEditor() { }
        public virtual void RefreshData() { grid?.Grid.Invalidate(); }

        internal void RaiseClick() => Click?.Invoke(this, EventArgs.Empty);
        internal void RaiseLostFocus() => LostFocus?.Invoke(this, EventArgs.Empty);
        internal bool IsShown => grid != null && grid.MainView == this;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { if (IsShown) grid.Bind(); }
    }

    public class ColumnView : BaseView
    {
        /// <summary>Handle of "no row".</summary>
        internal const int InvalidRowHandle = int.MinValue;
        internal DataView Data => GridControl?.Data;
        internal DataGridView Grid => IsShown ? GridControl.Grid : null;
        internal int focusedHandle = InvalidRowHandle;
        internal GridColumn focusedColumn;
        int sortLock;

        public ColumnView() { Columns = new GridColumnCollection(this); SortInfo = new GridColumnSortInfoCollection(this); }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public virtual BaseEdit ActiveEditor => null;
        public int FocusedRowHandle { get => focusedHandle; set => FocusRowHandle(value); }
        public int RowCount => Data?.Count ?? 0;
        public int SelectedRowsCount => GetSelectedRows().Length;

        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event InvalidRowExceptionEventHandler InvalidRowException;
        public event CancelEventHandler ShowingEditor;
        public event ValidateRowEventHandler ValidateRow;

        public DataRow GetDataRow(int rowHandle) => Data != null && rowHandle >= 0 && rowHandle < Data.Count ? Data[rowHandle].Row : null;

        public int[] GetSelectedRows()
        {
            var g = Grid;
            if (g != null && g.SelectedRows.Count > 0)
                return g.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < RowCount).Select(r => r.Index).OrderBy(i => i).ToArray();
            return focusedHandle >= 0 && focusedHandle < RowCount ? new[] { focusedHandle } : new int[0];
        }

        public void DeleteSelectedRows()
        {
            CloseEditor(false);
            foreach (int h in GetSelectedRows().OrderByDescending(i => i)) Data[h].Delete();
            SyncFocus();
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            var row = GetDataRow(rowHandle);
            if (row == null) return;
            var dc = row.Table.Columns[fieldName];
            if (dc != null) { row[dc] = ValueUtil.ToType(value, dc.DataType); Commit(rowHandle, row); }
            Grid?.InvalidateRow(rowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, Columns[fieldName], value));
        }

        /// <summary>Ends a pending edit of the row (the DataGridView may have begun one), so a later
        /// CancelEdit of the binding cannot undo a posted value.</summary>
        internal void Commit(int h, DataRow row)
        {
            if (h >= 0 && h < RowCount && Data[h].Row == row) Data[h].EndEdit();
            if (row.HasVersion(DataRowVersion.Proposed)) row.EndEdit();
        }

        public void BeginSort() => sortLock++;
        public void EndSort() { if (--sortLock <= 0) { sortLock = 0; ApplySort(); } }

        internal void ApplySort()
        {
            if (sortLock > 0 || Data == null) return;
            var parts = SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None && Data.Table.Columns[s.Column.FieldName] != null)
                .Select(s => "[" + s.Column.FieldName + "]" + (s.SortOrder == ColumnSortOrder.Descending ? " DESC" : " ASC")).ToList();
            if (parts.Count > 0) Data.Sort = string.Join(",", parts);
        }

        internal IEnumerable<GridColumn> VisibleColumns() =>
            Columns.Cast<GridColumn>().Select((c, i) => (c, i)).Where(t => t.c.Visible).OrderBy(t => t.c.VisibleIndex).ThenBy(t => t.i).Select(t => t.c);

        internal virtual void OnColumnsChanged() { }
        internal virtual void CloseEditor(bool post) { }
        internal virtual void SyncFocus() { }
        internal virtual void FocusRowHandle(int h) { }

        internal bool RaiseShowingEditor()
        {
            var e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }
        internal void RaiseCellValueChanged(int h, GridColumn c, object v) => CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(h, c, v));
        internal void RaiseFocusedRowChanged(int prev, int now) => FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        internal void RaiseFocusedColumnChanged(GridColumn prev, GridColumn now) => FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, now));

        /// <summary>ValidateRow, then InvalidRowException when the row is not valid; false keeps the row focused.</summary>
        internal bool ValidateFocusedRow(int h)
        {
            if (ValidateRow == null) return true;
            var e = new ValidateRowEventArgs(h, GetDataRow(h));
            ValidateRow(this, e);
            if (e.Valid) return true;
            var x = new InvalidRowExceptionEventArgs(h, string.IsNullOrEmpty(e.ErrorText) ? "The row is not valid." : e.ErrorText);
            InvalidRowException?.Invoke(this, x);
            switch (x.ExceptionMode)
            {
                case ExceptionMode.Ignore: GetDataRow(h)?.RejectChanges(); return true;
                case ExceptionMode.ThrowException: throw new InvalidOperationException(x.ErrorText);
                case ExceptionMode.DisplayError: MessageBox.Show(x.ErrorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return false;
                default: return false;
            }
        }
    }

}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// Only these five results exist here. DevExpress also reports other areas, such as the group
    /// panel and footers.
    /// </summary>
    public enum GridHitTest { None, RowCell, Column, EmptyRow, RowIndicator }

    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, int rowHandle, GridColumn column) { HitTest = hitTest; RowHandle = rowHandle; Column = column; }
        public GridHitTest HitTest { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
    public enum NewItemRowPosition { None, Top, Bottom }

    public class CustomRowCellEditEventArgs : EventArgs
    {
        public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem item) { RowHandle = rowHandle; Column = column; CellValue = cellValue; RepositoryItem = item; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class GridOptionsBehavior
    {
        public bool AllowIncrementalSearch { get; set; }
        public bool Editable { get; set; } = true;
    }
    /// <summary>
    /// AllowSort and AllowColumnResizing take effect in BuildColumns; the other flags are stored
    /// only. As a result, columns cannot be dragged to another place or grouped here, although
    /// DevExpress allows both by default.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowSort { get; set; } = true;
    }
    public class GridOptionsFilter { public bool AllowFilterEditor { get; set; } = true; }
    /// <summary>
    /// These options are stored only, so no menu opens on a right-click of a column header.
    /// DevExpress shows its column menu there while EnableColumnMenu is true.
    /// </summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }
    public class GridOptionsPrint { public bool AutoWidth { get; set; } = true; }
    /// <summary>
    /// MultiSelect is passed to the DataGridView, but the two appearance flags are stored only, and
    /// the whole current row is always highlighted. DevExpress draws the focused cell apart from
    /// its row while EnableAppearanceFocusedCell is true.
    /// </summary>
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
    }
    /// <summary>
    /// ColumnAutoWidth and NewItemRowPosition take effect. ShowGroupPanel, ShowAutoFilterRow,
    /// ShowFilterPanelMode and GroupFooterShowMode are stored only, so no group panel is drawn even
    /// though ShowGroupPanel starts true, where DevExpress would draw one.
    /// </summary>
    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public GroupFooterShowMode GroupFooterShowMode { get; set; } = GroupFooterShowMode.VisibleIfExpanded;
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }
    /// <summary>
    /// These appearances are stored only, and rows are painted in the DataGridView's own colours.
    /// DevExpress paints rows and the focused row with them.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        EditorHost host;
        Font linkFont;
        bool rowModified, rebuildPending;

        public GridView() { }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public Rectangle CustomizationFormBounds { get; set; }
        public int GroupCount { get; set; }
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public override BaseEdit ActiveEditor => host?.Editor;
        public override void PostEditor() => host?.Post();
        public override void RefreshData() { SyncFocus(); base.RefreshData(); }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            var g = Grid;
            if (g == null) return new GridHitInfo(GridHitTest.None, InvalidRowHandle, null);
            var hit = g.HitTest(pt.X - g.Left, pt.Y - g.Top);
            GridColumn col = hit.ColumnIndex >= 0 ? g.Columns[hit.ColumnIndex].Tag as GridColumn : null;
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell: return hit.RowIndex < RowCount ? new GridHitInfo(GridHitTest.RowCell, hit.RowIndex, col) : new GridHitInfo(GridHitTest.EmptyRow, InvalidRowHandle, col);
                case DataGridViewHitTestType.ColumnHeader: return new GridHitInfo(GridHitTest.Column, InvalidRowHandle, col);
                case DataGridViewHitTestType.RowHeader: return new GridHitInfo(GridHitTest.RowIndicator, hit.RowIndex, null);
                default: return new GridHitInfo(pt.Y > g.ColumnHeadersHeight ? GridHitTest.EmptyRow : GridHitTest.None, InvalidRowHandle, null);
            }
        }

        /// <summary>The repository item of a cell: the column's ColumnEdit, or what CustomRowCellEdit chose.</summary>
        internal RepositoryItem ItemFor(int h, GridColumn c, object value)
        {
            var h2 = CustomRowCellEdit;
            if (h2 == null) return c.ColumnEdit;
            var e = new CustomRowCellEditEventArgs(h, c, value, c.ColumnEdit);
            h2(this, e);
            return e.RepositoryItem;
        }

        // ------------------------------------------------------------ binding

        internal void BindTo(DataGridView g, DataView data)
        {
            CloseEditor(false);
            if (data != null && Columns.Count == 0)
                foreach (DataColumn dc in data.Table.Columns) Columns.Add(new GridColumn { FieldName = dc.ColumnName, Name = dc.ColumnName, Visible = true });
            ApplySort();
            BuildColumns(g, data);
            g.MultiSelect = OptionsSelection.MultiSelect;
            // Auto and Always both give ScrollBars.Both, with which the DataGridView shows each
            // bar only when it is needed. DevExpress keeps the vertical bar on screen for Always.
            g.ScrollBars = VertScrollVisibility == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
            focusedHandle = InvalidRowHandle;
            SyncRowCount();
        }

        void BuildColumns(DataGridView g, DataView data)
        {
            g.Columns.Clear();
            var cols = VisibleColumns().ToList();
            foreach (var c in cols)
            {
                var dc = new DataGridViewTextBoxColumn
                {
                    HeaderText = c.Caption, Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name, Tag = c,
                    MinimumWidth = Math.Max(2, c.MinWidth), Width = Math.Max(Math.Max(2, c.MinWidth), c.Width), FillWeight = Math.Max(1, c.Width),
                    SortMode = OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort != DefaultBoolean.False ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable,
                    Resizable = OptionsCustomization.AllowColumnResizing && c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False,
                };
                g.Columns.Add(dc);
            }
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
        }

        internal override void OnColumnsChanged()
        {
            if (!IsShown || rebuildPending) return;
            var grid = GridControl;
            if (!grid.IsHandleCreated) { grid.Bind(); return; }
            rebuildPending = true;
            grid.BeginInvoke((Action)(() => { rebuildPending = false; if (IsShown) { int h = focusedHandle; grid.Bind(); FocusRow(h); } }));
        }

        internal override void SyncFocus()
        {
            var g = Grid;
            int now = g?.CurrentCell != null && g.CurrentCell.RowIndex < RowCount ? g.CurrentCell.RowIndex : (RowCount > 0 ? Math.Max(0, Math.Min(focusedHandle, RowCount - 1)) : InvalidRowHandle);
            if (g?.CurrentCell != null && g.CurrentCell.RowIndex >= RowCount) now = InvalidRowHandle;
            SetFocus(now, g?.CurrentCell?.OwningColumn?.Tag as GridColumn);
        }

        internal override void FocusRowHandle(int h) => FocusRow(h);

        void FocusRow(int h)
        {
            var g = Grid;
            // Handles below zero or past the last grid row are ignored, and the focus stays where
            // it was. DevExpress also accepts special negative handles, such as the one for the
            // new item row.
            if (g == null || h < 0 || h >= g.Rows.Count || g.Columns.Count == 0) return;
            try { g.CurrentCell = g.Rows[h].Cells[g.CurrentCell?.ColumnIndex ?? 0]; } catch (InvalidOperationException) { }
        }

        void SetFocus(int handle, GridColumn column)
        {
            int prev = focusedHandle;
            var prevCol = focusedColumn;
            focusedHandle = handle; focusedColumn = column;
            if (prev != handle) { rowModified = false; RaiseFocusedRowChanged(prev, handle); }
            if (prevCol != column) RaiseFocusedColumnChanged(prevCol, column);
        }

        // ------------------------------------------------------------ DataGridView events

        internal void OnCurrentCellChanged()
        {
            var g = Grid;
            if (g == null || GridControl.Binding) return;
            var cell = g.CurrentCell;
            if (cell != null && cell.RowIndex >= RowCount && HasNewItemRow)
            {
                // Entering the "new item" row adds a real row to the data and focuses it.
                int col = cell.ColumnIndex;
                GridControl.BeginInvokeIfCreated(() => AddNewRow(col));
                return;
            }
            SetFocus(cell == null ? InvalidRowHandle : cell.RowIndex, cell?.OwningColumn?.Tag as GridColumn);
        }

        void AddNewRow(int col)
        {
            var g = Grid;
            if (g == null || Data == null) return;
            try
            {
                g.CurrentCell = null;
                var rv = Data.AddNew();
                rv.EndEdit();
                int h = Data.Count - 1;
                for (int i = 0; i < Data.Count; i++) if (Data[i].Row == rv.Row) h = i;
                g.CurrentCell = g.Rows[h].Cells[Math.Min(col, g.Columns.Count - 1)];
                rowModified = true;
            }
            catch (Exception ex) when (ex is DataException || ex is InvalidOperationException || ex is ArgumentException)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        bool HasNewItemRow => Data != null && OptionsView.NewItemRowPosition != NewItemRowPosition.None && OptionsBehavior.Editable;

        /// <summary>The DataGridView runs in virtual mode: one row per DataView row, plus an empty
        /// "new item" row at the end when NewItemRowPosition asks for one.</summary>
        void SyncRowCount()
        {
            var g = Grid;
            if (g == null || g.Columns.Count == 0) return;
            // The new item row is always added last, whether NewItemRowPosition is Top or Bottom.
            // DevExpress places it above the data rows for Top.
            int want = RowCount + (HasNewItemRow ? 1 : 0);
            if (g.RowCount != want) g.RowCount = want;
            g.Invalidate();
        }

        internal void OnDataChanged(int changedRow)
        {
            if (changedRow >= 0 && Grid != null && changedRow < Grid.RowCount) { Grid.InvalidateRow(changedRow); return; }
            SyncRowCount();
            SyncFocus();
        }

        internal void OnValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < RowCount && Grid.Columns[e.ColumnIndex].Tag is GridColumn c) e.Value = CellValue(e.RowIndex, c);
        }

        internal void OnHeaderClick(DataGridViewCellMouseEventArgs e)
        {
            var g = Grid;
            if (e.Button != MouseButtons.Left || Data == null || !(g.Columns[e.ColumnIndex].Tag is GridColumn c)
                || g.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.NotSortable || Data.Table.Columns[c.FieldName] == null) return;
            CloseEditor(true);
            // A click toggles this one column between ascending and descending and replaces the
            // DataView's whole sort, while SortInfo stays as it was. DevExpress records the column
            // in SortInfo and lets Shift+click add further sort columns.
            var glyph = g.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            foreach (DataGridViewColumn col in g.Columns) col.HeaderCell.SortGlyphDirection = SortOrder.None;
            g.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = glyph;
            Data.Sort = "[" + c.FieldName + "]" + (glyph == SortOrder.Descending ? " DESC" : " ASC");
        }

        internal void OnRowValidating(CancelEventArgs e)
        {
            if (focusedHandle < 0) return;
            CloseEditor(true);
            if (rowModified && !ValidateFocusedRow(focusedHandle)) e.Cancel = true;
            else rowModified = false;
        }

        internal void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount || !(Grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            var item = ItemFor(e.RowIndex, c, e.Value);
            if (item == null) return;
            e.Value = item.GetDisplayText(e.Value);
            e.FormattingApplied = true;
            if (item is RepositoryItemHyperLinkEdit)
            {
                e.CellStyle.ForeColor = Color.Blue;
                e.CellStyle.Font = linkFont ?? (linkFont = new Font(Grid.Font, FontStyle.Underline));
            }
        }

        internal void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= RowCount || !(Grid.Columns[e.ColumnIndex].Tag is GridColumn c)) return;
            object value = CellValue(e.RowIndex, c);
            var item = ItemFor(e.RowIndex, c, value);
            if (item is RepositoryItemCheckEdit chk)
            {
                e.PaintBackground(e.CellBounds, true);
                XtraTreeList.TreeList.DrawCheck(e.Graphics, e.CellBounds, chk.StateOf(value));
                e.Handled = true;
            }
            else if (item is RepositoryItemButtonEdit be && item.ShowsButtons
                && (ShowButtonMode == ShowButtonModeEnum.ShowAlways || c.ShowButtonMode == ShowButtonModeEnum.ShowAlways || e.RowIndex == focusedHandle))
            {
                // With Default, ShowForFocusedCell or ShowOnlyInEditor, the buttons are drawn in
                // every cell of the focused row here. For the last two modes, DevExpress draws
                // them only in the focused cell, or only while the editor is open.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                int x = e.CellBounds.Right - 1;
                foreach (var b in be.ShownButtons().Reverse())
                {
                    int w = b.Width > 0 ? b.Width : 20;
                    var r = new Rectangle(x - w, e.CellBounds.Top + 1, w, e.CellBounds.Height - 3);
                    ButtonRenderer.DrawButton(e.Graphics, r, b.Image == null ? b.GlyphText : "", SystemFonts.DefaultFont, false,
                        b.Enabled ? System.Windows.Forms.VisualStyles.PushButtonState.Normal : System.Windows.Forms.VisualStyles.PushButtonState.Disabled);
                    if (b.Image != null) e.Graphics.DrawImage(b.Image, r.X + (r.Width - b.Image.Width) / 2, r.Y + (r.Height - b.Image.Height) / 2);
                    x -= w;
                }
                e.Handled = true;
            }
        }

        object CellValue(int h, GridColumn c)
        {
            var row = GetDataRow(h);
            var dc = row?.Table.Columns[c.FieldName];
            return dc == null ? null : row[dc];
        }

        internal void OnCellDown(int rowIndex, int colIndex, bool wasCurrent, Point screen)
        {
            var g = Grid;
            if (g?.CurrentCell == null || g.CurrentCell.RowIndex != rowIndex || g.CurrentCell.ColumnIndex != colIndex) return;
            // The "new item" row may be focused already (as when the data was empty); a click adds the row.
            if (rowIndex >= RowCount) { if (wasCurrent && HasNewItemRow) AddNewRow(colIndex); return; }
            var c = g.Columns[colIndex].Tag as GridColumn;
            if (c == null) return;
            // A column with no ColumnEdit and no CustomRowCellEdit choice is painted as text and
            // edited in a plain text editor, so a bool column shows its value as text. DevExpress
            // picks a default editor by data type, which is a check box for bool.
            var item = ItemFor(rowIndex, c, CellValue(rowIndex, c)) ?? new RepositoryItemTextEdit();
            if (wasCurrent || item.ActivatesOnClick) ShowEditor(rowIndex, c, item, screen);
        }

        internal void OnKey(Keys k)
        {
            var g = Grid;
            if (g?.CurrentCell == null || focusedHandle < 0 || !(g.CurrentCell.OwningColumn.Tag is GridColumn c)) return;
            var item = ItemFor(focusedHandle, c, CellValue(focusedHandle, c)) ?? new RepositoryItemTextEdit();
            if (k == Keys.F2 || item.IsCheck) ShowEditor(focusedHandle, c, item, null);
            // Space ticks at once; the grid takes the focus back (the editor posts and closes), as the
            // box would take the key's release for a click and untick it again.
            if (k == Keys.Space && host?.Editor is CheckEditor ce) { ce.Toggle(); g.Focus(); }
        }

        /// <summary>A character typed on the focused cell opens its editor and goes into it.</summary>
        internal void OnChar(char ch)
        {
            var g = Grid;
            if (g?.CurrentCell == null || focusedHandle < 0 || !(g.CurrentCell.OwningColumn.Tag is GridColumn c)) return;
            ShowEditor(focusedHandle, c, ItemFor(focusedHandle, c, CellValue(focusedHandle, c)) ?? new RepositoryItemTextEdit(), null);
            host?.Editor?.Type(ch);
        }

        void ShowEditor(int h, GridColumn c, RepositoryItem item, Point? click)
        {
            var g = Grid;
            if (g == null || !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return;
            if (!RaiseShowingEditor()) return;
            int ci = g.Columns.Cast<DataGridViewColumn>().First(x => x.Tag == c).Index;
            var bounds = g.GetCellDisplayRectangle(ci, h, false);
            if (bounds.Width <= 0 || bounds.Height <= 0) return;
            if (host == null) host = new EditorHost(g);
            var row = GetDataRow(h);
            var dc = row.Table.Columns[c.FieldName];
            host.Open(item, dc == null ? null : row[dc], bounds, v =>
            {
                if (dc != null && !dc.ReadOnly) { row[dc] = ValueUtil.ToType(v, dc.DataType); Commit(h, row); }
                rowModified = true;
                g.InvalidateRow(h);
                RaiseCellValueChanged(h, c, v);
            }, click);
        }

        internal override void CloseEditor(bool post) => host?.Close(post);
    }
}
