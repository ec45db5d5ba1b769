// Stand-in for DevExpress.XtraEditors and XtraRichEdit (not served by any package registry): the editors on the nearest
// Windows Forms controls. EditValue round-trips, EditValueChanged/Changing fire, look-ups bind to their
// Properties.DataSource by DisplayMember/ValueMember.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Imitates DevExpress editors on ordinary Windows Forms controls. Each editor has a Properties
    /// object, and its settings are copied onto the control when EndInit runs. EditValue is either
    /// stored or read back from the control, and it raises EditValueChanged. Appearances, style
    /// controllers, look-and-feel and tooltips are mostly kept as plain properties and have no
    /// effect.
    /// </summary>
    public enum ImageLocation { Default, TopCenter, MiddleLeft, MiddleCenter, MiddleRight, BottomCenter }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>
    /// DevExpress draws its own skinned message dialog, but these overloads pass straight to the
    /// standard Windows Forms MessageBox.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public class XtraForm : Form
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel();
        public FormIconOptions IconOptions { get; }
        public XtraForm() { IconOptions = new FormIconOptions(this); }
    }

    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get { return form.Icon; } set { if (value != null) form.Icon = value; } }
        public Image Image { get; set; }
        public bool ShowIcon { get { return form.ShowIcon; } set { form.ShowIcon = value; } }
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public ImageLocation Location { get; set; }
        public int ImageIndex { get; set; } = -1;
    }

    public class StyleController : Component
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class SimpleButton : Button
    {
        readonly ImageOptions imageOptions = new ImageOptions();
        public SimpleButton() { TextImageRelation = TextImageRelation.ImageBeforeText; }
        /// <summary>
        /// This Appearance is never applied to the button, whereas DevExpress paints the button
        /// with its appearance settings.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get { return imageOptions; } }
        public new Image Image { get { return base.Image; } set { base.Image = value; imageOptions.Image = value; } }
        public ImageLocation ImageLocation { get; set; }
        /// <summary>
        /// The tooltip is only stored and never shown, unlike DevExpress, which displays it when
        /// the mouse hovers over the button.
        /// </summary>
        public string ToolTip { get; set; }
        public object StyleController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public BorderStyles ButtonStyle { get; set; }
        public new DialogResult DialogResult { get { return base.DialogResult; } set { base.DialogResult = value; } }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public object StyleController { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get; set; }
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : PanelControl
    {
        bool showCaption = true;
        public GroupControl() { Padding = new Padding(2, 22, 2, 2); }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; Padding = value ? new Padding(2, 22, 2, 2) : new Padding(2); Invalidate(); } }
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (showCaption) TextRenderer.DrawText(e.Graphics, Text, AppearanceCaption.Font ?? Font, new Point(4, 3), ForeColor);
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    /// <summary>Text editor: a TextBox whose EditValue keeps the value it was given.</summary>
    public class TextEdit : TextBox, ISupportInitialize
    {
        object editValue;
        bool setting;

        public TextEdit() { Properties = CreateProperties(); Properties.Owner = this; }

        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get; }
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool IsModified { get; set; }
        public string ErrorText { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value) && Text == FormatValue(value)) return;
                var args = new ChangingEventArgs(editValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel) return;
                // The original value is stored rather than args.NewValue, so a handler that
                // changes NewValue has no effect here; DevExpress uses the changed NewValue.
                editValue = value;
                setting = true;
                try { Text = FormatValue(value); }
                finally { setting = false; }
                OnEditValueChanged();
            }
        }

        protected virtual string FormatValue(object value)
        {
            return Properties.DisplayFormat.FormatType != FormatType.None ? Properties.DisplayFormat.Format(value) : Convert.ToString(value);
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (setting) return;
            // A handler that sets Cancel on typed text is ignored here, because the text is stored
            // anyway; DevExpress does not accept the edit when it is cancelled.
            var args = new ChangingEventArgs(editValue, Text);
            EditValueChanging?.Invoke(this, args);
            editValue = Text;
            IsModified = true;
            OnEditValueChanged();
        }

        internal virtual void PropertiesChanged()
        {
            ReadOnly = Properties.ReadOnly;
            if (Properties.MaxLength > 0) MaxLength = Properties.MaxLength;
            if (Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
            if (Properties.Appearance.Options.UseForeColor) ForeColor = Properties.Appearance.ForeColor;
            if (Properties.Appearance.Options.UseBackColor) BackColor = Properties.Appearance.BackColor;
            if (Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far) TextAlign = HorizontalAlignment.Right;
            else if (Properties.Appearance.TextOptions.HAlignment == HorzAlignment.Center) TextAlign = HorizontalAlignment.Center;
            PasswordChar = Properties.PasswordChar;
            if (Properties.UseSystemPasswordChar) UseSystemPasswordChar = true;
            CharacterCasing = Properties.CharacterCasing;
        }

        public void BeginInit() { }
        public virtual void EndInit() { PropertiesChanged(); }

        public void ShowPopup() { OnShowPopup(); }
        public void ClosePopup() { }
        protected virtual void OnShowPopup() { }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>A text editor with the buttons of Properties.Buttons drawn at its right edge.</summary>
    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Margin = Padding.Empty, Padding = Padding.Empty, WrapContents = false };

        public ButtonEdit()
        {
            Controls.Add(buttonPanel);
            Properties.Buttons.Changed += RebuildButtons;
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        void RebuildButtons()
        {
            buttonPanel.Controls.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var button = new Button
                {
                    Text = b.Kind == ButtonPredefines.Glyph || b.Kind == ButtonPredefines.Ellipsis ? (string.IsNullOrEmpty(b.Caption) ? "…" : b.Caption) : b.Kind == ButtonPredefines.Combo || b.Kind == ButtonPredefines.DropDown ? "▼" : b.Kind.ToString(),
                    Width = 22, Dock = DockStyle.Right, Margin = Padding.Empty, Padding = Padding.Empty, FlatStyle = FlatStyle.Flat, TabStop = false,
                    Image = b.ImageOptions.Image ?? b.Image, Enabled = b.Enabled
                };
                var editorButton = b;
                button.Click += (s, e) => PerformClick(editorButton);
                buttonPanel.Controls.Add(button);
            }
        }

        public void PerformClick(EditorButton button)
        {
            // Both events are raised together on a click here, whereas DevExpress raises
            // ButtonPressed when the mouse goes down and ButtonClick when the click completes.
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, args);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) OnShowPopup();
        }

        internal override void PropertiesChanged() { base.PropertiesChanged(); RebuildButtons(); }
    }

    /// <summary>Date editor: EditValue is a DateTime (or null); its text follows the display format (dd/MM/yyyy by default).</summary>
    public class DateEdit : ButtonEdit
    {
        public DateEdit()
        {
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        string Pattern
        {
            get
            {
                if (!string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) && Properties.DisplayFormat.FormatType != FormatType.None) return Properties.DisplayFormat.FormatString.Replace("{0:", "").Replace("}", "");
                if (!string.IsNullOrEmpty(Properties.Mask.EditMask) && Properties.Mask.EditMask.Length > 1) return Properties.Mask.EditMask;
                // This fixed fallback pattern differs from DevExpress, which formats dates with
                // the current culture's short date pattern when no format is set.
                return "dd/MM/yyyy";
            }
        }

        protected override string FormatValue(object value)
        {
            if (value is DateTime d) return d.ToString(Pattern, System.Globalization.CultureInfo.InvariantCulture);
            return Convert.ToString(value);
        }

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get
            {
                object v = base.EditValue;
                if (v is string s)
                {
                    if (DateTime.TryParseExact(s, Pattern, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime d)) return d;
                    if (DateTime.TryParse(s, out d)) return d;
                    return null;
                }
                return v;
            }
            set { base.EditValue = value is string s && DateTime.TryParse(s, out DateTime d) ? d : value; }
        }

        protected override void OnShowPopup()
        {
            var calendar = new MonthCalendar { MaxSelectionCount = 1 };
            if (EditValue is DateTime current) calendar.SetDate(current);
            var host = new ToolStripControlHost(calendar) { Margin = Padding.Empty, Padding = Padding.Empty };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(host);
            calendar.DateSelected += (s, e) => { EditValue = e.Start.Date; drop.Close(); };
            drop.Show(this, new Point(0, Height));
        }
    }

    public class CheckEdit : CheckBox, ISupportInitialize
    {
        public CheckEdit() { Properties = new RepositoryItemCheckEdit { Owner = this }; AutoSize = true; }
        public RepositoryItemCheckEdit Properties { get; }
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public event EventHandler EditValueChanged;
        public object EditValue { get { return Checked; } set { Checked = value is bool b ? b : Convert.ToString(value) == "1" || string.Equals(Convert.ToString(value), "true", StringComparison.OrdinalIgnoreCase); } }
        protected override void OnCheckedChanged(EventArgs e) { base.OnCheckedChanged(e); EditValueChanged?.Invoke(this, e); }
        internal void PropertiesChanged()
        {
            if (!string.IsNullOrEmpty(Properties.Caption)) Text = Properties.Caption;
            if (Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
        }
        public void BeginInit() { }
        public void EndInit() { PropertiesChanged(); }
    }

    /// <summary>Radio group: one RadioButton per Properties.Items entry; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : FlowLayoutPanel, ISupportInitialize
    {
        object editValue;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup { Owner = this };
            Properties.Items.Changed += Rebuild;
        }

        public RepositoryItemRadioGroup Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;
        public event EventHandler SelectedIndexChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                for (int i = 0; i < Properties.Items.Count; i++)
                    ((RadioButton)Controls[i]).Checked = ValueEquals(Properties.Items[i].Value, value);
                // Both events fire on every assignment, even when the value is unchanged, whereas
                // DevExpress raises EditValueChanged only when the value actually changes.
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (ValueEquals(Properties.Items[i].Value, editValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        static bool ValueEquals(object a, object b) { return Equals(a, b) || (a != null && b != null && a.ToString() == b.ToString()); }

        void Rebuild()
        {
            Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                var button = new RadioButton { Text = item.Description, AutoSize = true, Checked = ValueEquals(item.Value, editValue), Enabled = item.Enabled };
                var value = item.Value;
                button.CheckedChanged += (s, e) => { if (button.Checked && !ValueEquals(editValue, value)) EditValue = value; };
                Controls.Add(button);
            }
        }

        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }

    /// <summary>Look-up editor: a ComboBox bound to Properties.DataSource; EditValue is the ValueMember value.</summary>
    public class LookUpEditBase : ComboBox, ISupportInitialize
    {
        object pending;
        bool hasPending;

        public LookUpEditBase()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = CreateProperties();
            Properties.Owner = this;
        }

        protected virtual RepositoryItemLookUpEditBase CreateProperties() { return new RepositoryItemLookUpEdit(); }

        public RepositoryItemLookUpEditBase Properties { get; }
        public object StyleController { get; set; }
        public string ToolTip { get; set; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ButtonPressedEventHandler ButtonClick;

        public object EditValue
        {
            get
            {
                if (hasPending) return pending;
                if (SelectedIndex < 0) return null;
                return string.IsNullOrEmpty(ValueMember) ? SelectedItem : SelectedValue;
            }
            set
            {
                var args = new ChangingEventArgs(EditValue, value);
                EditValueChanging?.Invoke(this, args);
                if (args.Cancel) return;
                if (value == null || value == DBNull.Value) { hasPending = false; SelectedIndex = -1; return; }
                if (DataSource == null || BindingContext == null || Items.Count == 0) { pending = value; hasPending = true; return; }
                hasPending = false;
                SelectValue(value);
            }
        }

        void SelectValue(object value)
        {
            if (string.IsNullOrEmpty(ValueMember)) { SelectedItem = value; return; }
            for (int i = 0; i < Items.Count; i++)
            {
                object v = ListHelper.GetValue(Items[i], ValueMember);
                if (Equals(v, value) || (v != null && v.ToString() == value.ToString())) { SelectedIndex = i; return; }
            }
            // A value that is not found clears the selection, so EditValue then reads null; a
            // DevExpress LookUpEdit keeps a value that is missing from its data source.
            SelectedIndex = -1;
        }


        public object GetSelectedDataRow() { return SelectedItem; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!hasPending) EditValueChanged?.Invoke(this, e);
        }

        internal virtual void PropertiesChanged()
        {
            object keep = EditValue;
            IList list = ListHelper.ToList(Properties.DataSource);
            if (!ReferenceEquals(DataSource, list))
            {
                hasPending = true; pending = keep;
                DisplayMember = Properties.DisplayMember ?? "";
                ValueMember = "";
                DataSource = list;
                if (list != null && !string.IsNullOrEmpty(Properties.ValueMember)) ValueMember = Properties.ValueMember;
                SelectedIndex = -1;
                hasPending = false;
                EditValue = keep;
            }
            else
            {
                if (DisplayMember != (Properties.DisplayMember ?? "")) DisplayMember = Properties.DisplayMember ?? "";
                if (list != null && ValueMember != (Properties.ValueMember ?? "")) ValueMember = Properties.ValueMember ?? "";
            }
            if (Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            base.OnBindingContextChanged(e);
            if (hasPending && Items.Count > 0) { hasPending = false; SelectValue(pending); }
        }

        internal void RaiseButtonClick(ButtonPressedEventArgs e) { ButtonClick?.Invoke(this, e); }

        public void ShowPopup() { DroppedDown = true; }
        public void ClosePopup() { DroppedDown = false; }
        public void BeginInit() { }
        public void EndInit() { PropertiesChanged(); }
    }

    public class LookUpEdit : LookUpEditBase
    {
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }
    }

    /// <summary>Look-up editor whose list can be typed into; the typed text is AutoSearchText.</summary>
    public class GridLookUpEdit : LookUpEditBase
    {
        public GridLookUpEdit() { DropDownStyle = ComboBoxStyle.DropDown; AutoCompleteMode = AutoCompleteMode.SuggestAppend; AutoCompleteSource = AutoCompleteSource.ListItems; }
        protected override RepositoryItemLookUpEditBase CreateProperties() { return new RepositoryItemGridLookUpEdit(); }
        public new RepositoryItemGridLookUpEdit Properties { get { return (RepositoryItemGridLookUpEdit)base.Properties; } }
        public string AutoSearchText { get { return SelectedIndex < 0 ? Text : ""; } }
    }

    /// <summary>A combo of check boxes: EditValue is the checked values joined by Properties.SeparatorChar.</summary>
    public class CheckedComboBoxEdit : ButtonEdit
    {
        readonly CheckedListBox list = new CheckedListBox { CheckOnClick = true, BorderStyle = System.Windows.Forms.BorderStyle.None, Height = 160 };

        public CheckedComboBoxEdit()
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
            Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo));
            list.ItemCheck += (s, e) => BeginInvoke((MethodInvoker)UpdateValue);
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }

        string Separator { get { return Properties.SeparatorChar + " "; } }

        internal override void PropertiesChanged()
        {
            base.PropertiesChanged();
            ReadOnly = true;
            list.Items.Clear();
            IList source = ListHelper.ToList(Properties.DataSource);
            if (source != null) Properties.Items.Clear();
            if (source != null)
                foreach (object row in source)
                    Properties.Items.AddSilently(new CheckedListBoxItem(ListHelper.GetValue(row, Properties.ValueMember), Convert.ToString(ListHelper.GetValue(row, Properties.DisplayMember))));
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
            ApplyValue(base.EditValue);
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { ApplyValue(value); }
        }

        void ApplyValue(object value)
        {
            var parts = new HashSet<string>(Convert.ToString(value).Split(Properties.SeparatorChar).Select(s => s.Trim()).Where(s => s != ""));
            for (int i = 0; i < list.Items.Count; i++)
            {
                var item = (CheckedListBoxItem)list.Items[i];
                bool check = parts.Contains(Convert.ToString(item.Value));
                item.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
                list.SetItemChecked(i, check);
            }
            SetValue(Convert.ToString(value));
        }

        void SetValue(string value) { base.EditValue = value; }

        // The box shows the checked items' names; EditValue keeps their values.
        protected override string FormatValue(object value)
        {
            var names = list.CheckedItems.Cast<CheckedListBoxItem>().Select(i => i.Description).ToList();
            return names.Count == 0 ? Properties.NullText : string.Join(Separator, names);
        }

        void UpdateValue()
        {
            for (int i = 0; i < list.Items.Count; i++)
                ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemChecked(i) ? CheckState.Checked : CheckState.Unchecked;
            SetValue(string.Join(Separator, list.CheckedItems.Cast<CheckedListBoxItem>().Select(i => Convert.ToString(i.Value))));
        }

        public void CheckAll()
        {
            for (int i = 0; i < list.Items.Count; i++) list.SetItemChecked(i, true);
            UpdateValue();
        }


        protected override void OnShowPopup()
        {
            list.Width = Math.Max(Width, 160);
            var host = new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty };
            var drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(host);
            drop.Show(this, new Point(0, Height));
        }
    }

    public class ComboBoxEdit : LookUpEditBase
    {
        public ComboBoxEdit() { DropDownStyle = ComboBoxStyle.DropDown; }
        protected override RepositoryItemLookUpEditBase CreateProperties() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
        public new int SelectedIndex { get { return base.SelectedIndex; } set { base.SelectedIndex = value; } }
        internal override void PropertiesChanged()
        {
            if (Properties.DataSource == null && !ReferenceEquals(DataSource, null)) DataSource = null;
            if (Properties.DataSource == null)
            {
                Items.Clear();
                foreach (object item in Properties.Items) Items.Add(item);
            }
            else base.PropertiesChanged();
        }
    }

    /// <summary>A container shown as the drop-down of a PopupContainerEdit.</summary>
    public class PopupContainerControl : PanelControl
    {
        /// <summary>Hidden where the designer placed it; shown only as its edit's drop-down.</summary>
        public PopupContainerControl() { Visible = false; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public class PopupContainerEdit : ButtonEdit
    {
        public PopupContainerEdit() { Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        ToolStripDropDown drop;

        protected override void OnShowPopup()
        {
            var control = Properties.PopupControl;
            if (control == null) return;
            control.OwnerEdit = this;
            control.Parent?.Controls.Remove(control);
            control.Visible = true;
            drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(control) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = control.Size });
            drop.Show(this, new Point(0, Height));
        }

        public new void ClosePopup() { drop?.Close(); }
    }

    /// <summary>Reads values from list items: DataRowView columns or properties by name.</summary>
    public static class ListHelper
    {
        public static IList ToList(object source)
        {
            if (source == null) return null;
            if (source is IListSource ls) return ls.GetList();
            if (source is IList list) return list;
            if (source is IEnumerable e)
            {
                Type item = source.GetType().GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
                var typed = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(item));
                foreach (object o in e) typed.Add(o);
                return typed;
            }
            return null;
        }

        public static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            if (row is System.Data.DataRowView drv) return drv.Row.Table.Columns.Contains(field) ? drv[field] : null;
            if (row is System.Data.DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            var prop = TypeDescriptor.GetProperties(row).Find(field, true);
            return prop?.GetValue(row);
        }

        public static void SetValue(object row, string field, object value)
        {
            if (row is System.Data.DataRowView drv) { drv[field] = value ?? DBNull.Value; return; }
            var prop = TypeDescriptor.GetProperties(row).Find(field, true);
            if (prop == null) return;
            Type t = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
            prop.SetValue(row, value == null || value == DBNull.Value ? null : t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t));
        }
    }
}

namespace DevExpress.XtraRichEdit
{
    /// <summary>Rich text editor: a RichTextBox whose RtfText is its document as RTF.</summary>
    public class RichEditControl : RichTextBox
    {
        public string RtfText
        {
            get { return Rtf; }
            set { if (string.IsNullOrEmpty(value)) Text = ""; else Rtf = value; }
        }
    }
}
