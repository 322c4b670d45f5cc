/*
 * Drives a WinForms ReportViewer's local report for Mars data. The caller sets the RDLC file,
 * fills parameters and named DataTable sources, then refreshes the view or renders it to an Excel
 * file. Calls rely on that order, because SetRDLCPath clears any data sources that Add has filled.
 * Only SetRDLCPath checks for a null viewer; the other methods use it directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Reporting.WinForms;
using System.IO;

namespace SmartSet.Forms.Mars.ClassLib
{
    public class MarsReport
    {
        string rdlcPath;
        ReportViewer reportViewer1;

        public MarsReport(ReportViewer report)
        {
            reportViewer1 = report;
        }

        public void SetRDLCPath(string s)
        {
            rdlcPath = s;
            // The path is stored before this check, so a missing file leaves rdlcPath set to it
            // while the viewer keeps its previous report.
            if (!File.Exists(rdlcPath))
            {
                throw new NotSupportedException("File not exist");
            }
            if (reportViewer1 != null)
            {
                reportViewer1.LocalReport.ReportPath = rdlcPath;
                reportViewer1.LocalReport.DataSources.Clear();
            }
        }
        public void SetSerialNo(string s)
        {
            List<ReportParameter> reportparameters = new List<ReportParameter>();

            // The loaded RDLC must define a parameter with exactly this name, or SetParameters
            // fails.
            reportparameters.Add(new ReportParameter("ReportParameterSerialNo", s));

            SetParams(reportparameters);
        }
        public void SetParams(IEnumerable<ReportParameter> parameters)
        {
            try
            {
                reportViewer1.LocalReport.SetParameters(parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Clear()
        {
            try
            {
                reportViewer1.LocalReport.DataSources.Clear();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void Add(string name, DataTable dtable)
        {
            try
            {
                // The name must match a dataset name in the RDLC for the report to bind this
                // table.
                reportViewer1.LocalReport.DataSources.Add(new ReportDataSource(name, dtable));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void SvaeToExcel(string path)
        {
            try
            {
                Warning[] warnings;
                string[] streamids;
                String mimeType = null;
                String encoding = null;
                String extension = null;

                // Renders the whole report with default device settings; the mimeType, encoding
                // and other out values are collected but not used.
                byte[] bytes = reportViewer1.LocalReport.Render("Excel", null, out mimeType, out encoding, out extension, out streamids, out warnings);

                // FileMode.Create overwrites any existing file at the path.
                FileStream fs = new FileStream(path, FileMode.Create);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        public void Refresh()
        {
            reportViewer1.RefreshReport();
        }
    }

}
