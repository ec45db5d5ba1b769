// Stand-in for the Crystal Reports runtime (CrystalDecisions.*), which no package registry serves. It renders
// nothing: a ReportDocument keeps the file name, parameters and data it is given, the viewer shows that data
// in grids, and printing or exporting says it is not available here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public abstract class ParameterValue { }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue>
    {
        public void AddValue(object value) { Add(new ParameterDiscreteValue { Value = value }); }
    }

    internal static class NotHere
    {
        public static void Say(string what)
        {
            MessageBox.Show(what + " is not available here: this build has no Crystal Reports renderer.", "Crystal Reports", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ParameterFieldDefinition
    {
        internal ParameterFieldDefinition(string name) { Name = name; }
        public string Name { get; }
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }

    public class ParameterFields
    {
        readonly Dictionary<string, ParameterFieldDefinition> fields = new Dictionary<string, ParameterFieldDefinition>(StringComparer.OrdinalIgnoreCase);
        public ParameterFieldDefinition this[string name]
        {
            get
            {
                if (!fields.TryGetValue(name, out var field)) fields[name] = field = new ParameterFieldDefinition(name);
                return field;
            }
        }
        public int Count { get { return fields.Count; } }
        internal IEnumerable<ParameterFieldDefinition> All { get { return fields.Values; } }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class ReportDocument : Component
    {
        public string FileName { get; set; }
        public object DataSource { get; private set; }
        public ParameterFields ParameterFields { get; } = new ParameterFields();
        public PrintOptions PrintOptions { get; } = new PrintOptions();

        /// <summary>
        /// Only records the name; the real ReportDocument opens and parses the report file here.
        /// </summary>
        public void Load(string filename) { FileName = filename; }
        public void SetDataSource(DataSet dataSet) { DataSource = dataSet; }
        public void SetDataSource(DataTable dataTable) { DataSource = dataTable; }
        public void SetDataSource(System.Collections.IEnumerable enumerable) { DataSource = enumerable; }
        public void SetParameterValue(string name, object value) { ParameterFields[name].CurrentValues.Clear(); ParameterFields[name].CurrentValues.AddValue(value); }
        /// <summary>
        /// Shows a message and sends nothing to a printer; the real method prints the pages on
        /// PrintOptions.PrinterName.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN) { NotHere.Say("Printing a report"); }
        /// <summary>
        /// Does nothing; the real Close releases the loaded report.
        /// </summary>
        public void Close() { }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public enum ToolPanelViewType { None, GroupTree, ParameterPanel }

    /// <summary>Shows the report's parameters and the tables of its data source.</summary>
    public class CrystalReportViewer : UserControl
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly ToolStrip tools = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        readonly ToolStripButton print = new ToolStripButton("In"), export = new ToolStripButton("Xuất");
        object reportSource;

        public CrystalReportViewer()
        {
            tools.Items.Add(print);
            tools.Items.Add(export);
            print.Click += (s, e) => PrintReport();
            export.Click += (s, e) => ExportReport();
            Controls.Add(tabs);
            Controls.Add(tools);
        }

        public bool ShowPrintButton { get { return print.Visible; } set { print.Visible = value; } }
        public bool ShowExportButton { get { return export.Visible; } set { export.Visible = value; } }
        public bool ShowRefreshButton { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowLogo { get; set; }
        public int ActiveViewIndex { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; Show(value as ReportDocument); }
        }

        /// <summary>
        /// Shows the data source's tables and a parameter list as grids; the real viewer renders
        /// the report pages.
        /// </summary>
        void Show(ReportDocument report)
        {
            tabs.TabPages.Clear();
            if (report == null) return;
            var parameters = new DataTable("Tham số");
            parameters.Columns.Add("Tên");
            parameters.Columns.Add("Giá trị");
            foreach (var p in report.ParameterFields.All)
                parameters.Rows.Add(p.Name, string.Join(", ", p.CurrentValues.OfType<ParameterDiscreteValue>().Select(v => Convert.ToString(v.Value))));
            var tables = new List<DataTable>();
            if (report.DataSource is DataSet ds) tables.AddRange(ds.Tables.Cast<DataTable>());
            else if (report.DataSource is DataTable dt) tables.Add(dt);
            foreach (var table in tables.Concat(new[] { parameters }))
            {
                var page = new TabPage(table.TableName);
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false });
                tabs.TabPages.Add(page);
            }
        }

        /// <summary>
        /// Both only show a message, where the real viewer opens its print or export dialog.
        /// </summary>
        public void PrintReport() { NotHere.Say("Printing a report"); }
        public void ExportReport() { NotHere.Say("Exporting a report"); }
    }
}
