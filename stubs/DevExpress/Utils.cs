// Stand-in for the DevExpress WinForms controls (a commercial library that cannot be had here),
// built on System.Windows.Forms. This file: DevExpress.Data and DevExpress.Utils (appearance
// holders, format info, and a ToolTipController that shows real tool tips over the controls it is
// attached to).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    /// <summary>Colours and font of a painted element; the grid and editors read them when painting.</summary>
    public class AppearanceObject
    {
        readonly AppearanceOptions options = new AppearanceOptions();
        readonly TextOptions textOptions = new TextOptions();
        Color backColor = Color.Empty, foreColor = Color.Empty;
        Font font;
        public Color BackColor { get => backColor; set { backColor = value; options.UseBackColor = true; } }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; options.UseForeColor = true; } }
        public Font Font { get => font; set { font = value; options.UseFont = value != null; } }
        public AppearanceOptions Options => options;
        public TextOptions TextOptions => textOptions;
    }

    public class AppearanceObjectEx : AppearanceObject { }

    public class SerializableAppearanceObject : AppearanceObject
    {
        public SerializableAppearanceObject() { }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
            {
                try { return f.ToString(FormatString, null); } catch (FormatException) { }
            }
            return Convert.ToString(value);
        }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        internal Keys Key { get; }
    }

    /// <summary>
    /// SuperToolTip has no members in this stub, unlike the DevExpress class, which holds the items
    /// of a rich tool tip and is filled through Setup or Items.
    /// </summary>
    public class SuperToolTip { }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object @object, string text) { Object = @object; Text = text; }
        internal object Object { get; }
        internal string Text { get; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point p) { SelectedControl = control; ControlMousePosition = p; }
        public Point ControlMousePosition { get; }
        public Control SelectedControl { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Shows tool tips over the controls that use it (TreeList.ToolTipController,
    /// GridControl.ToolTipController): on every mouse move it asks GetActiveObjectInfo for the text.
    /// </summary>
    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        object shownObject;
        string shownText;

        public ToolTipController(IContainer container) { container?.Add(this); }

        /// <summary>
        /// ShowBeak is stored but never read in this stub, so tool tips look the same whatever its
        /// value; in DevExpress it controls whether the tool tip window is drawn with a beak
        /// pointing at the element.
        /// </summary>
        public bool ShowBeak { get; set; }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Hooks the mouse of <paramref name="owner"/> (and of <paramref name="surface"/> when
        /// the owner paints through a child); positions are reported in owner coordinates.</summary>
        internal void Attach(Control owner, Control surface)
        {
            surface.MouseMove += (s, e) => OnMouseMove(owner, surface, owner.PointToClient(surface.PointToScreen(e.Location)));
            surface.MouseLeave += (s, e) => Hide(surface);
            surface.MouseDown += (s, e) => Hide(surface);
        }

        internal void Detach(Control surface) { Hide(surface); }

        void OnMouseMove(Control owner, Control surface, Point p)
        {
            var handler = GetActiveObjectInfo;
            if (handler == null) return;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(owner, p);
            handler(this, args);
            var info = args.Info;
            if (info == null || string.IsNullOrEmpty(info.Text)) { Hide(surface); return; }
            if (Equals(info.Object, shownObject) && info.Text == shownText) return;
            shownObject = info.Object; shownText = info.Text;
            Point sp = surface.PointToClient(owner.PointToScreen(p));
            tip.Show(info.Text, surface, sp.X + 12, sp.Y + 20, 8000);
        }

        void Hide(Control surface)
        {
            if (shownText == null) return;
            shownObject = null; shownText = null;
            try { tip.Hide(surface); } catch (Exception) { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }
}
