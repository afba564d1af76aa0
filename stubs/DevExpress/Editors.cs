// Stand-in for the DevExpress WinForms controls (a commercial library that cannot be had here),
// built on System.Windows.Forms. This file: DevExpress.XtraEditors (BaseEdit, enums, mask
// properties) and DevExpress.XtraEditors.Controls (editor buttons, item collections, event args).
// The repository items and the in-place editors they create are in Repository.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The location is accepted by the long EditorButton constructor but not kept, so images are
    /// not placed by it. DevExpress uses it to place a button's image beside its caption.
    /// </summary>
    public enum ImageLocation { Default = 0, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>
    /// An editor control made by a repository item. Grids and trees show one over the cell being
    /// edited (ColumnView.ActiveEditor); EditValue is the value posted back to the data row.
    /// </summary>
    public class BaseEdit : Control
    {
        internal readonly RepositoryItem Item;
        object value;
        internal bool Modified;
        internal int Loading, Busy;
        internal event EventHandler ValueChanged;
        internal event Action<bool> EndEdit; // true = post, false = cancel

        internal BaseEdit(RepositoryItem item) { Item = item; }

        public object EditValue
        {
            get => ReadValue();
            set { Loading++; try { this.value = value; ShowValue(value); } finally { Loading--; } Changed(); }
        }

        public override string Text { get => ReadText(); set => EditValue = value; }

        protected virtual object ReadValue() => value;
        protected virtual void ShowValue(object v) { this.value = v; }
        protected virtual string ReadText() => Convert.ToString(ReadValue() is DBNull ? null : ReadValue());
        internal virtual void FocusInner() { Focus(); }
        /// <summary>Takes in text typed but not yet parsed into the value (before it is posted).</summary>
        internal virtual void TakeText() { }

        /// <summary>Sets the value without marking the editor as changed (used when it is opened).</summary>
        internal void Load(object v) { Loading++; try { value = v; ShowValue(v); Modified = false; } finally { Loading--; } }

        /// <summary>Called by the inner controls after the user changed the value.</summary>
        internal void Changed()
        {
            if (Loading > 0) return;
            Modified = true;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Runs user event handlers; the host does not close the editor while they run.</summary>
        internal void Raise(Action a) { Busy++; try { a(); } finally { Busy--; } }

        /// <summary>Asks EditValueChanging; false when a handler cancelled the change.</summary>
        internal bool Changing(object oldValue, object newValue)
        {
            if (Loading > 0) return true;
            bool ok = true;
            Raise(() => ok = Item.RaiseChanging(this, oldValue, newValue));
            return ok;
        }

        /// <summary>Activates the editor for the click that opened it (screen point).</summary>
        internal virtual void ActivateClick(Point screen)
        {
            Control c = GetChildAtPoint(PointToClient(screen));
            if (c is Button b && b.Tag is Controls.EditorButton eb) { if (b.Enabled) PressButton(eb); }
            else Raise(() => Item.RaiseClick(this));
        }

        internal void PressButton(Controls.EditorButton eb)
        {
            Raise(() =>
            {
                var args = new Controls.ButtonPressedEventArgs(eb);
                var be = Item as RepositoryItemButtonEdit;
                be?.RaiseButtonPressed(this, args);
                bool clickHandled = be != null && be.RaiseButtonClick(this, args);
                if (!clickHandled) Item.RaiseClick(this);
            });
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter && !DroppedDown) { EndEdit?.Invoke(true); return true; }
            if (keyData == Keys.Escape && !DroppedDown) { EndEdit?.Invoke(false); return true; }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        internal virtual bool DroppedDown => false;

        /// <summary>Types a character pressed on the cell before the editor opened into its text box.</summary>
        internal void Type(char c)
        {
            var box = TextBoxOf(this);
            if (box == null || box.ReadOnly) return;
            var e = new KeyPressEventArgs(c);
            if (Item is RepositoryItemTextEdit t) Raise(() => t.RaiseKeyPress(this, e));
            if (!e.Handled) FilterKey(e);
            if (!e.Handled) box.SelectedText = c.ToString();
        }

        /// <summary>The editor's own filter of typed characters (a spin box takes numbers only).</summary>
        internal virtual void FilterKey(KeyPressEventArgs e) { }

        static TextBoxBase TextBoxOf(Control c)
        {
            if (c is TextBoxBase t && t.Visible && t.Enabled) return t;
            foreach (Control x in c.Controls) { var b = TextBoxOf(x); if (b != null) return b; }
            return null;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.KeyDown += (s, k) =>
            {
                if (DroppedDown || (k.KeyCode != Keys.Enter && k.KeyCode != Keys.Escape) || k.Modifiers != Keys.None) return;
                k.Handled = k.SuppressKeyPress = true;
                EndEdit?.Invoke(k.KeyCode == Keys.Enter);
            };
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, DateTimeAdvancingCaret, RegEx, Simple, Regular }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Kinds of editor buttons (the number is what a resource file stores).</summary>
    public enum ButtonPredefines
    {
        Glyph = 0, Ellipsis = 1, Combo = 2, DropDown = 3, OK = 4, Close = 5, Delete = 6, Plus = 7, Minus = 8,
        Search = 9, Clear = 10, Undo = 11, Redo = 12, SpinUp = 13, SpinDown = 14, SpinLeft = 15, SpinRight = 16,
        Left = 17, Right = 18, Up = 19, Down = 20
    }

    public enum ExceptionMode { ThrowException, DisplayError, Ignore, NoAction }
    public enum StyleIndeterminate { Grayed, Checked, Unchecked, Inactive }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        bool enabled = true;
        /// <summary>
        /// Kind, Caption, Width, Visible, IsLeft, Image and ToolTip are fixed when the button is
        /// made, so only Enabled can change afterwards. In DevExpress these are public read-write
        /// properties, and the editor redraws when one of them changes.
        /// </summary>
        internal readonly ButtonPredefines Kind;
        internal readonly string Caption;
        internal readonly int Width = -1;
        internal readonly bool Visible = true, IsLeft;
        internal readonly Image Image;
        internal readonly string ToolTip;
        internal event EventHandler Changed;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// imageLocation, shortcut, appearance, superTip and enableImageTransparency are dropped
        /// here. DevExpress applies all of them; for example, the shortcut key presses the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind; Caption = caption; Width = width; this.enabled = enabled; Visible = visible; IsLeft = isLeft;
            Image = image; ToolTip = toolTip; Tag = tag;
        }

        public bool Enabled { get => enabled; set { enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public int Index { get; internal set; }
        public object Tag { get; set; }

        /// <summary>
        /// DevExpress paints the predefined kinds as images from its skin. This stub draws a short
        /// text in their place, and a caption takes precedence when one is set.
        /// </summary>
        internal string GlyphText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: case ButtonPredefines.SpinDown: return "v";
                    case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "X";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Undo: case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Redo: case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "^";
                    case ButtonPredefines.Glyph: return "";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : IEnumerable<EditorButton>
    {
        readonly List<EditorButton> list = new List<EditorButton>();
        public EditorButton this[int index] => list[index];
        internal int Count => list.Count;
        public void AddRange(EditorButton[] buttons)
        {
            foreach (var b in buttons) { b.Index = list.Count; list.Add(b); }
        }
        public IEnumerator<EditorButton> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        internal object OldValue { get; }
        public object NewValue { get; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Items of a combo box editor.</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        public void AddRange(object[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>
    /// Description, Value and ImageIndex are read-only here and cannot be seen outside the stub.
    /// DevExpress exposes them as public read-write properties.
    /// </summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex) { Description = description; Value = value; ImageIndex = imageIndex; }
        internal string Description { get; }
        internal object Value { get; }
        internal int ImageIndex { get; }
        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public void AddRange(ImageComboBoxItem[] items) { foreach (var i in items) Add(i); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        internal object Value { get; }
        internal string Description { get; }
    }

    public class RadioGroupItemCollection : Collection<RadioGroupItem>
    {
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) Add(i); }
    }
}
