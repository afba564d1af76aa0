// Stand-in for the DevExpress WinForms controls (a commercial library that cannot be had here),
// built on System.Windows.Forms. This file: DevExpress.XtraEditors.Repository. A repository item
// describes a cell editor; grids and trees ask it for the display text of a cell and for an editor
// control (a BaseEdit built on TextBox, ComboBox, DateTimePicker, NumericUpDown, CheckBox...) that
// is shown over the cell while it is edited.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool ReadOnly { get; set; }
        public event EventHandler Click;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>
        /// Both bodies are empty in this stub, so nothing is deferred between BeginInit and
        /// EndInit; in DevExpress a repository item holds back its change notifications until
        /// EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        internal virtual BaseEdit CreateEditor() => new TextEditor(this);
        internal virtual string GetDisplayText(object value) => ValueUtil.Text(value);
        internal virtual string GetEditText(object value) => ValueUtil.Text(value);
        internal virtual bool IsCheck => false;
        internal virtual bool ShowsButtons => false;
        /// <summary>True when one click on a grid cell opens the editor and passes the click to it (a tree list opens any editable cell on a click).</summary>
        internal virtual bool ActivatesOnClick => IsCheck || ShowsButtons;

        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
        internal bool RaiseChanging(object sender, object oldValue, object newValue)
        {
            var h = EditValueChanging;
            if (h == null) return true;
            var e = new ChangingEventArgs(oldValue, newValue);
            h(sender, e);
            return !e.Cancel;
        }
    }

    public class RepositoryItemCollection : IEnumerable<RepositoryItem>
    {
        readonly List<RepositoryItem> list = new List<RepositoryItem>();
        public void Add(RepositoryItem item) { if (!list.Contains(item)) list.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
        public IEnumerator<RepositoryItem> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public int MaxLength { get; set; }
        public char PasswordChar { get; set; }
        public event KeyPressEventHandler KeyPress;

        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) => KeyPress?.Invoke(sender, e);
        internal override string GetDisplayText(object value)
        {
            string s = base.GetDisplayText(value);
            return PasswordChar != '\0' ? new string(PasswordChar, s.Length) : s;
        }
        internal override string GetEditText(object value) => EditFormat.Format(value);
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        internal override BaseEdit CreateEditor() => new ButtonEditor(this);
        internal override bool ShowsButtons => true;
        internal virtual void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { }
        internal bool RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            var h = ButtonClick;
            if (h == null) return false;
            h(sender, e);
            return true;
        }
        /// <summary>The buttons shown: the ones added, or one ellipsis button when none was.</summary>
        internal IEnumerable<EditorButton> ShownButtons()
        {
            // This stub starts with an empty Buttons collection and shows one extra ellipsis
            // button that is never added to it; in DevExpress a new button edit already holds one
            // ellipsis button in Buttons, so Buttons.Count starts at 1 there.
            if (Buttons.Count == 0) { yield return implicitButton ?? (implicitButton = new EditorButton()); yield break; }
            foreach (var b in Buttons) if (b.Visible) yield return b;
        }
        EditorButton implicitButton;
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemHyperLinkEdit() { }
        public event ButtonPressedEventHandler ButtonPressed;
        internal override void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
        internal override BaseEdit CreateEditor() => new HyperLinkEditor(this);
        internal override bool ShowsButtons => Buttons.Count > 0;
        internal override bool ActivatesOnClick => true;
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override BaseEdit CreateEditor() => new DateEditor(this, null);
        internal override bool ShowsButtons => false;
        internal override string GetDisplayText(object value) =>
            ValueUtil.TryDate(value, out var d) ? d.ToShortTimeString() : base.GetDisplayText(value);
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public bool IsFloatValue { get; set; } = true;
        public MaskProperties Mask { get; } = new MaskProperties();
        public decimal MaxValue { get; set; }
        public decimal MinValue { get; set; }
        internal override BaseEdit CreateEditor() => new SpinEditor(this);
        internal override bool ShowsButtons => false;
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        internal override bool ShowsButtons => false;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        internal ComboBoxItemCollection items;
        public RepositoryItemComboBox() { items = new ComboBoxItemCollection(); }
        public ComboBoxItemCollection Items => items;
        public event EventHandler EditValueChanged;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        internal override BaseEdit CreateEditor() => new ComboEditor(this);
        internal void RaiseSelected(object sender)
        {
            SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
            SelectedValueChanged?.Invoke(sender, EventArgs.Empty);
        }
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        public RepositoryItemImageComboBox() { items = new ImageComboBoxItemCollection(); }
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)items;
        public ImageList LargeImages { get; set; }

        internal override string GetDisplayText(object value)
        {
            foreach (var o in items)
                if (o is ImageComboBoxItem i && ValueUtil.Same(i.Value, value)) return i.Description;
            return base.GetDisplayText(value);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public DateTime MaxValue { get; set; }
        public DateTime MinValue { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public event ConvertEditValueEventHandler ParseEditValue;

        internal object Parse(object sender, object value)
        {
            var h = ParseEditValue;
            if (h == null) return value;
            var e = new ConvertEditValueEventArgs(value);
            h(sender, e);
            return e.Value;
        }
        internal override BaseEdit CreateEditor() => new DateEditor(this, this);
        internal override string GetDisplayText(object value)
        {
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString) && value is DateTime) return DisplayFormat.Format(value);
            return ValueUtil.TryDate(value, out var d) && !(value is string) ? d.ToShortDateString() : base.GetDisplayText(value);
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public RepositoryItemCheckEdit() { }
        public bool AllowGrayed { get; set; }
        public bool AutoHeight { get; set; } = true;
        public string Caption { get; set; } = "";
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;
        public int RadioGroupIndex { get; set; } = -1;
        public object ValueChecked { get; set; } = true;
        public object ValueGrayed { get; set; }
        public object ValueUnchecked { get; set; } = false;
        public event EventHandler CheckStateChanged;
        public event EventHandler CheckedChanged;

        internal override BaseEdit CreateEditor() => new CheckEditor(this);
        internal override bool IsCheck => true;
        internal override string GetDisplayText(object value) => "";

        internal CheckState StateOf(object v)
        {
            if (ValueUtil.Same(v, ValueChecked)) return CheckState.Checked;
            if (ValueUtil.Same(v, ValueUnchecked)) return CheckState.Unchecked;
            if (AllowGrayed && ValueUtil.Same(v, ValueGrayed)) return CheckState.Indeterminate;
            if (v == null || v is DBNull)
                return NullStyle == StyleIndeterminate.Checked ? CheckState.Checked
                    : NullStyle == StyleIndeterminate.Unchecked ? CheckState.Unchecked : CheckState.Indeterminate;
            if (v is bool b) return b ? CheckState.Checked : CheckState.Unchecked;
            if (decimal.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out var n))
                return n != 0 ? CheckState.Checked : CheckState.Unchecked;
            return bool.TryParse(Convert.ToString(v), out b) && b ? CheckState.Checked : CheckState.Unchecked;
        }
        internal object ValueOf(CheckState s) => s == CheckState.Checked ? ValueChecked : s == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        internal void RaiseChecked(object sender)
        {
            CheckedChanged?.Invoke(sender, EventArgs.Empty);
            CheckStateChanged?.Invoke(sender, EventArgs.Empty);
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { }
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        internal override BaseEdit CreateEditor() => new RadioEditor(this);
        internal override string GetDisplayText(object value)
        {
            foreach (var i in Items) if (ValueUtil.Same(i.Value, value)) return i.Description;
            return base.GetDisplayText(value);
        }
    }

    // ---------------------------------------------------------------- helpers (not named by src)

    internal static class ValueUtil
    {
        public static bool IsNull(object v) => v == null || v is DBNull;
        public static string Text(object v) => IsNull(v) ? "" : Convert.ToString(v);
        public static bool Same(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            if (a.Equals(b)) return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }
        public static bool TryDate(object v, out DateTime d)
        {
            if (v is DateTime dt) { d = dt; return true; }
            return DateTime.TryParse(Text(v), out d);
        }
        /// <summary>Converts an editor value to the type of a data column ("" and null become DBNull).</summary>
        public static object ToType(object v, Type t)
        {
            if (IsNull(v) || (v is string s && s.Length == 0 && t != typeof(string))) return DBNull.Value;
            if (t == null || t == typeof(object) || t.IsInstanceOfType(v)) return v;
            if (t == typeof(bool) && !(v is bool)) return Convert.ToDecimal(v, CultureInfo.InvariantCulture) != 0;
            return Convert.ChangeType(v, t, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Shows one editor over a cell of a grid or tree and posts its value back.</summary>
    internal sealed class EditorHost
    {
        readonly Control surface;
        Action<object> post;
        public BaseEdit Editor { get; private set; }
        public event EventHandler Closed;

        public EditorHost(Control surface) { this.surface = surface; }

        public void Open(RepositoryItem item, object value, Rectangle bounds, Action<object> postValue, Point? screenClick)
        {
            Close(true);
            var ed = item.CreateEditor();
            ed.Load(value);
            ed.Bounds = bounds;
            post = postValue;
            Editor = ed;
            ed.EndEdit += ok => surface.BeginInvoke((Action)(() => { if (Editor == ed) { Close(ok); surface.Focus(); } }));
            // The value is posted when focus leaves (before a button clicked outside handles its click).
            ed.Leave += (s, e) => { if (Editor == ed && ed.Busy == 0) Post(); if (surface.IsHandleCreated) surface.BeginInvoke((Action)(() => CheckFocus(ed))); };
            surface.Controls.Add(ed);
            ed.BringToFront();
            ed.FocusInner();
            if (screenClick.HasValue) ed.ActivateClick(screenClick.Value);
        }

        void CheckFocus(BaseEdit ed)
        {
            if (Editor == ed && ed.Busy == 0 && !ed.ContainsFocus) Close(true);
        }

        public void Post()
        {
            var ed = Editor;
            if (ed == null) return;
            ed.TakeText();
            if (!ed.Modified) return;
            ed.Modified = false;
            try { post(ed.EditValue); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                MessageBox.Show(ex.Message, "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public void Close(bool postValue)
        {
            var ed = Editor;
            if (ed == null) return;
            if (postValue) Post();
            if (Editor != ed) return;
            Editor = null;
            bool hadFocus = ed.ContainsFocus;
            surface.Controls.Remove(ed);
            ed.Dispose();
            if (hadFocus) surface.Focus();
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }

    // ---------------------------------------------------------------- editor controls

    internal class TextEditor : BaseEdit
    {
        protected readonly TextBox Box = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
        object original; string originalText, lastText;

        public TextEditor(RepositoryItem item) : base(item)
        {
            if (item is RepositoryItemTextEdit t)
            {
                if (t.MaxLength > 0) Box.MaxLength = t.MaxLength;
                if (t.PasswordChar != '\0') Box.PasswordChar = t.PasswordChar;
                Box.KeyPress += (s, e) => Raise(() => t.RaiseKeyPress(this, e));
            }
            Box.ReadOnly = item.ReadOnly;
            Box.TextChanged += (s, e) =>
            {
                if (Loading > 0) { lastText = Box.Text; return; }
                if (!Changing(lastText, Box.Text)) { Loading++; Box.Text = lastText; Loading--; return; }
                lastText = Box.Text;
                Changed();
            };
            Box.Click += (s, e) => Raise(() => Item.RaiseClick(this));
            Controls.Add(Box);
        }

        protected override object ReadValue() => Box.Text == originalText ? original : Box.Text;
        protected override void ShowValue(object v) { original = v; Box.Text = originalText = lastText = Item.GetEditText(v); }
        protected override string ReadText() => Box.Text;
        internal override void FocusInner() { if (Box.Visible) { Box.Focus(); Box.SelectAll(); } else Focus(); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); Raise(() => Item.RaiseClick(this)); }
    }

    internal class ButtonEditor : TextEditor
    {
        readonly List<(EditorButton eb, EventHandler h)> hooks = new List<(EditorButton, EventHandler)>();

        public ButtonEditor(RepositoryItemButtonEdit item) : base(item)
        {
            foreach (var eb in item.ShownButtons())
            {
                var b = new Button
                {
                    Text = eb.Image == null ? eb.GlyphText : "", Image = eb.Image, Tag = eb, TabStop = false,
                    Width = eb.Width > 0 ? eb.Width : 24, Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right, Enabled = eb.Enabled,
                };
                b.Click += (s, e) => PressButton(eb);
                EventHandler h = (s, e) => b.Enabled = eb.Enabled;
                eb.Changed += h;
                hooks.Add((eb, h));
                Controls.Add(b);
            }
            if (item.TextEditStyle == TextEditStyles.HideTextEditor) Box.Visible = false;
            else if (item.TextEditStyle == TextEditStyles.DisableTextEditor) Box.ReadOnly = true;
        }

        protected override void Dispose(bool disposing)
        {
            foreach (var (eb, h) in hooks) eb.Changed -= h;
            hooks.Clear();
            base.Dispose(disposing);
        }
    }

    internal sealed class HyperLinkEditor : ButtonEditor
    {
        readonly LinkLabel link = new LinkLabel { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.Window };

        public HyperLinkEditor(RepositoryItemHyperLinkEdit item) : base(item)
        {
            Box.Visible = false;
            link.LinkClicked += (s, e) => Raise(() => Item.RaiseClick(this));
            Controls.Add(link);
            link.BringToFront();
        }
        protected override void ShowValue(object v) { base.ShowValue(v); link.Text = Box.Text; }
    }

    internal sealed class ComboEditor : BaseEdit
    {
        readonly ComboBox combo = new ComboBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly RepositoryItemComboBox item;
        object original, last; string originalText;

        public ComboEditor(RepositoryItemComboBox item) : base(item)
        {
            this.item = item;
            bool list = item is RepositoryItemImageComboBox || item.TextEditStyle != TextEditStyles.Standard;
            combo.DropDownStyle = list ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            foreach (var o in item.Items) combo.Items.Add(o);
            combo.Enabled = !item.ReadOnly;
            combo.SelectedIndexChanged += (s, e) => OnUserChange(true);
            combo.TextUpdate += (s, e) => OnUserChange(false);
            combo.Click += (s, e) => Raise(() => Item.RaiseClick(this));
            Controls.Add(combo);
        }

        void OnUserChange(bool selected)
        {
            if (Loading > 0) return;
            object now = ReadValue();
            if (!Changing(last, now)) { Loading++; try { ShowSelection(last); } finally { Loading--; } return; }
            last = now;
            Changed();
            Raise(() => { if (selected) item.RaiseSelected(this); item.RaiseEditValueChanged(this); });
        }

        protected override object ReadValue()
        {
            if (combo.SelectedItem is ImageComboBoxItem ic) return ic.Value;
            if (combo.DropDownStyle == ComboBoxStyle.DropDownList) return combo.SelectedIndex >= 0 ? combo.SelectedItem : original;
            return combo.Text == originalText ? original : combo.Text;
        }
        protected override string ReadText() => combo.Text;
        protected override void ShowValue(object v) { original = last = v; ShowSelection(v); originalText = combo.Text; }

        void ShowSelection(object v)
        {
            int index = -1;
            for (int i = 0; i < combo.Items.Count && index < 0; i++)
            {
                object o = combo.Items[i];
                if (ValueUtil.Same(o is ImageComboBoxItem ic ? ic.Value : o, v)) index = i;
            }
            combo.SelectedIndex = index;
            if (index < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown) combo.Text = ValueUtil.Text(v);
        }

        internal override void FocusInner() => combo.Focus();
        internal override bool DroppedDown => combo.DroppedDown;
        internal override void ActivateClick(Point screen)
        {
            if (combo.DropDownStyle == ComboBoxStyle.DropDownList && combo.Enabled) combo.DroppedDown = true;
            Raise(() => Item.RaiseClick(this));
        }
    }

    internal sealed class DateEditor : BaseEdit
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill };
        readonly RepositoryItemDateEdit date;

        public DateEditor(RepositoryItem item, RepositoryItemDateEdit date) : base(item)
        {
            this.date = date;
            if (date == null) { picker.Format = DateTimePickerFormat.Time; picker.ShowUpDown = true; }
            else
            {
                if (!string.IsNullOrEmpty(date.DisplayFormat.FormatString)) { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = date.DisplayFormat.FormatString; }
                else picker.Format = DateTimePickerFormat.Short;
                if (date.MinValue > DateTimePicker.MinimumDateTime && date.MinValue < DateTimePicker.MaximumDateTime) picker.MinDate = date.MinValue;
                if (date.MaxValue > picker.MinDate && date.MaxValue < DateTimePicker.MaximumDateTime) picker.MaxDate = date.MaxValue;
            }
            picker.Enabled = !item.ReadOnly;
            picker.ValueChanged += (s, e) =>
            {
                if (Loading > 0) return;
                object v = picker.Value;
                if (date != null) Raise(() => v = date.Parse(this, v));
                if (!Changing(base.ReadValue(), v)) return;
                Loading++; try { base.ShowValue(v); } finally { Loading--; }
                Changed();
            };
            Controls.Add(picker);
        }

        protected override void ShowValue(object v)
        {
            base.ShowValue(v);
            if (ValueUtil.TryDate(v, out var d)) picker.Value = d < picker.MinDate ? picker.MinDate : d > picker.MaxDate ? picker.MaxDate : d;
        }
        protected override string ReadText() => date != null ? date.GetDisplayText(ReadValue()) : picker.Text;
        internal override void FocusInner() => picker.Focus();
    }

    internal sealed class SpinEditor : BaseEdit
    {
        readonly Spin spin = new Spin { Dock = DockStyle.Fill };

        sealed class Spin : NumericUpDown { internal void FilterKey(KeyPressEventArgs e) => OnTextBoxKeyPress(this, e); }

        public SpinEditor(RepositoryItemSpinEdit item) : base(item)
        {
            // When MinValue and MaxValue are both 0, DevExpress leaves the value unlimited; this
            // stub clamps it to -999999999..999999999 instead.
            bool limits = item.MaxValue != 0 || item.MinValue != 0;
            spin.Minimum = limits ? item.MinValue : -999999999;
            spin.Maximum = limits && item.MaxValue > item.MinValue ? item.MaxValue : 999999999;
            // This stub always shows two decimals for a float value; in DevExpress IsFloatValue
            // only decides whether fractions are accepted, and the digits shown follow the mask or
            // format.
            spin.DecimalPlaces = item.IsFloatValue ? 2 : 0;
            spin.ReadOnly = item.ReadOnly;
            spin.ValueChanged += (s, e) =>
            {
                if (Loading > 0) return;
                object v = item.IsFloatValue ? (object)spin.Value : (object)(long)spin.Value;
                if (!Changing(base.ReadValue(), v)) return;
                Loading++; try { base.ShowValue(v); } finally { Loading--; }
                Changed();
            };
            Controls.Add(spin);
        }

        protected override void ShowValue(object v)
        {
            base.ShowValue(v);
            if (decimal.TryParse(ValueUtil.Text(v), out var d)) spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, d));
        }
        // Digits typed into the box reach Value only when parsed; ValueChanged above then takes them in.
        internal override void TakeText()
        {
            if (decimal.TryParse(spin.Text, out var d)) spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, d));
        }
        internal override void FocusInner() { spin.Focus(); spin.Select(0, spin.Text.Length); }
        internal override void FilterKey(KeyPressEventArgs e) => spin.FilterKey(e);
    }

    internal sealed class CheckEditor : BaseEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };
        readonly RepositoryItemCheckEdit check;

        public CheckEditor(RepositoryItemCheckEdit item) : base(item)
        {
            check = item;
            box.Text = item.Caption;
            box.ThreeState = item.AllowGrayed;
            if (string.IsNullOrEmpty(item.Caption)) box.CheckAlign = ContentAlignment.MiddleCenter;
            box.Enabled = !item.ReadOnly;
            box.BackColor = SystemColors.Window;
            EventHandler changed = (s, e) =>
            {
                if (Loading > 0 || box.CheckState == check.StateOf(base.ReadValue())) return;
                object v = check.ValueOf(box.CheckState);
                if (!Changing(base.ReadValue(), v)) { Loading++; box.CheckState = check.StateOf(base.ReadValue()); Loading--; return; }
                Loading++; try { base.ShowValue(v); } finally { Loading--; }
                Changed();
                Raise(() => check.RaiseChecked(this));
            };
            box.CheckStateChanged += changed;
            box.CheckedChanged += changed;
            box.Click += (s, e) => Raise(() => Item.RaiseClick(this));
            Controls.Add(box);
        }

        protected override void ShowValue(object v) { base.ShowValue(v); box.CheckState = check.StateOf(v); }
        internal override void FocusInner() => box.Focus();
        internal override void ActivateClick(Point screen)
        {
            if (box.Enabled) Toggle();
            Raise(() => Item.RaiseClick(this));
        }
        internal void Toggle()
        {
            box.CheckState = box.CheckState == CheckState.Checked ? CheckState.Unchecked
                : box.CheckState == CheckState.Unchecked && check.AllowGrayed ? CheckState.Indeterminate : box.CheckState == CheckState.Indeterminate ? CheckState.Checked : CheckState.Checked;
        }
    }

    internal sealed class RadioEditor : BaseEdit
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, BackColor = SystemColors.Window, WrapContents = false };

        public RadioEditor(RepositoryItemRadioGroup item) : base(item)
        {
            foreach (var ri in item.Items)
            {
                var rb = new RadioButton { Text = ri.Description, Tag = ri, AutoSize = true, Enabled = !item.ReadOnly };
                rb.CheckedChanged += (s, e) =>
                {
                    if (Loading > 0 || !rb.Checked) return;
                    if (!Changing(base.ReadValue(), ri.Value)) { Loading++; ShowValue(base.ReadValue()); Loading--; return; }
                    Loading++; try { base.ShowValue(ri.Value); } finally { Loading--; }
                    Changed();
                };
                panel.Controls.Add(rb);
            }
            Controls.Add(panel);
        }

        protected override void ShowValue(object v)
        {
            base.ShowValue(v);
            foreach (RadioButton rb in panel.Controls) rb.Checked = ValueUtil.Same(((RadioGroupItem)rb.Tag).Value, v);
        }
    }
}
