// Stand-in for DevExpress (not served by any package registry): the Utils, Data, LookAndFeel, Skins and
// splash-screen types the iSales screens use, on plain Windows Forms. Appearance settings keep their values
// and are applied where a Windows Forms control has the same setting.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string Format(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            return FormatString.Contains("{") ? string.Format(FormatString, value) : string.Format("{0:" + FormatString + "}", value);
        }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public override string ToString() { return string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text)); }
    }

    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public List<Image> Images { get; } = new List<Image>();
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }
    public enum GroupOperatorType { And, Or }

    public abstract class CriteriaOperator { }

    /// <summary>A comparison written in the criteria language, e.g. [pro_name] Like '%abc%'.</summary>
    public class BinaryOperator : CriteriaOperator
    {
        static readonly string[] symbols = { "=", "<>", ">", "<", "<=", ">=", "Like" };
        readonly string property, value;
        readonly BinaryOperatorType type;
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
        {
            property = propertyName; this.value = System.Convert.ToString(value); this.type = type;
        }
        /// <summary>
        /// Every value is turned into a string and quoted, so a number gives [qty] &gt; '5', unlike
        /// DevExpress, which writes numeric values without quotes.
        /// </summary>
        public override string ToString() { return "[" + property + "] " + symbols[(int)type] + " '" + value.Replace("'", "''") + "'"; }
    }

    public class GroupOperator : CriteriaOperator
    {
        readonly GroupOperatorType type;
        readonly CriteriaOperator[] operands;
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) { this.type = type; this.operands = operands; }
        public override string ToString()
        {
            return string.Join(" " + type + " ", System.Array.ConvertAll(operands, o => operands.Length > 1 ? "(" + o + ")" : o.ToString()));
        }
    }
}


namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string ActiveSkinName { get { return SkinName; } }
        public string SkinName { get; set; } = "DevExpress Style";
        public bool UseWindowsXPTheme { get; set; }
        /// <summary>
        /// Only records the name here; in DevExpress, setting the skin style also repaints the
        /// controls that follow the default look and feel.
        /// </summary>
        public void SetSkinStyle(string skinName) { SkinName = skinName; }
    }
}

// Namespaces that the screens import and use nothing from; each holds the one type it is known for.
namespace DevExpress.Skins
{
    /// <summary>
    /// Empty here, unlike DevExpress, whose SkinManager offers members such as EnableFormSkins.
    /// </summary>
    public static class SkinManager { }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins { }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// Adds nothing here, unlike DevExpress, whose WaitForm has SetCaption and SetDescription.
    /// </summary>
    public class WaitForm : XtraEditors.XtraForm { }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreenManager : Component { }
}
