// Stands in for Microsoft.Reporting.WinForms: only the members SmartSet calls. Render writes the report's parameters and data tables for the formats "Excel" (.xls) and "EXCELOPENXML" (.xlsx) through NPOI, as plain rows one below the other; it can't lay them out as the .rdlc file draws them (positions, expressions, groups and charts are not read), and it refuses other formats. RefreshReport shows the same rows as text in the viewer.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(view);
        }

        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            StringBuilder text = new StringBuilder();
            foreach (string[] row in LocalReport.Rows())
                text.AppendLine(string.Join("\t", row));
            view.Text = text.ToString();
        }
    }

    public class LocalReport
    {
        readonly Dictionary<string, ReportParameter> parameters = new Dictionary<string, ReportParameter>();

        public string ReportPath { get; set; }

        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
                this.parameters[parameter.Name] = parameter;
        }

        /// <summary>The parameters (name, values), then each data source: its name, column names and rows.</summary>
        internal IEnumerable<string[]> Rows()
        {
            foreach (ReportParameter parameter in parameters.Values)
            {
                List<string> row = new List<string> { parameter.Name };
                row.AddRange(parameter.Values);
                yield return row.ToArray();
            }
            foreach (ReportDataSource source in DataSources)
            {
                yield return new string[0];
                yield return new[] { source.Name };
                DataTable table = source.Value;
                string[] names = new string[table.Columns.Count];
                for (int i = 0; i < names.Length; i++)
                    names[i] = table.Columns[i].ColumnName;
                yield return names;
                foreach (DataRow dataRow in table.Rows)
                    yield return Array.ConvertAll(dataRow.ItemArray, Convert.ToString);
            }
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            IWorkbook book;
            if (string.Equals(format, "Excel", StringComparison.OrdinalIgnoreCase))
            {
                book = new HSSFWorkbook();
                mimeType = "application/vnd.ms-excel";
                fileNameExtension = "xls";
            }
            else if (string.Equals(format, "EXCELOPENXML", StringComparison.OrdinalIgnoreCase))
            {
                book = new XSSFWorkbook();
                mimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                fileNameExtension = "xlsx";
            }
            else
                throw new NotSupportedException("The report stand-in renders only Excel and EXCELOPENXML, not " + format);
            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];

            ISheet sheet = book.CreateSheet("Report");
            int r = 0;
            foreach (string[] row in Rows())
            {
                IRow sheetRow = sheet.CreateRow(r++);
                for (int c = 0; c < row.Length; c++)
                    sheetRow.CreateCell(c).SetCellValue(row[c]);
            }
            using (MemoryStream stream = new MemoryStream())
            {
                book.Write(stream);
                return stream.ToArray();
            }
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; }
        public List<string> Values { get; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; }
        public DataTable Value { get; }
    }

    public class Warning
    {
    }
}
