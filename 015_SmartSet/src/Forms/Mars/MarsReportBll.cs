/*
 * Builds a report by feeding values into a MarsReport that drives a WinForms ReportViewer. The
 * constructor wraps the viewer and points it at DB\SmartReport.rdlc under the application's base
 * directory. Each setter packs its value or values into named ReportParameter objects and hands
 * them to MarsReport.SetParams, table data is added by dataset name, and Refresh, SaveToExcel and
 * Clear pass straight through.
 */
using System;
using System.Windows.Forms;

using SmartSet.Forms.Mars.ClassLib;

using System.Collections.Generic;
using Microsoft.Reporting.WinForms;

namespace SmartSet.Forms.Mars
{
    public class MarsReportBll
    {
        private Microsoft.Reporting.WinForms.ReportViewer _reportView;

        private string rdlcPath;

        private MarsReport report_mars;

        /// <summary>
        /// Joins the base directory with DB\SmartReport.rdlc, adding a backslash only when the
        /// directory lacks a trailing one: "C:\App\" and "C:\App" both give
        /// "C:\App\DB\SmartReport.rdlc".
        /// </summary>
        private string GetRdlcPath()
        {
            string fileDir = AppDomain.CurrentDomain.BaseDirectory;
            string tPath = "";
            if (fileDir.Substring(fileDir.Length - 1, 1) == "\\")
            {
                tPath = fileDir + "DB\\SmartReport.rdlc";
            }
            else {
                tPath = fileDir + "\\DB\\SmartReport.rdlc";
            }
            return tPath;
        }

        public MarsReportBll(Microsoft.Reporting.WinForms.ReportViewer rview)
        {
            _reportView = rview;

            report_mars = new MarsReport(_reportView);
            report_mars.SetRDLCPath(GetRdlcPath());
        }

        public void SetMeterLocalTime(string s) {
            // Each single-value setter sends a list holding just its own parameter, so the name
            // string must match a parameter declared in the RDLC.
            List<ReportParameter> list_params = new List<ReportParameter>
            {
                new ReportParameter("ReportParameterMeterTime", s)
            };

            report_mars.SetParams(list_params);
        }

        public void SetSerialNo(string no)
        {
            List<ReportParameter> list_params = new List<ReportParameter>
            {
                new ReportParameter("ReportParameterSerialNo", no)
            };

            report_mars.SetParams(list_params);
        }

        public void SetActiveName(string name)
        {
            List<ReportParameter> list_params = new List<ReportParameter>
            {
                new ReportParameter("ReportParameterActiveTariffName", name)
            };

            report_mars.SetParams(list_params);
        }

        public void SetPassiveName(string name)
        {
            List<ReportParameter> list_params = new List<ReportParameter>
            {
                new ReportParameter("ReportParameterPassiveTariffName", name)
            };

            report_mars.SetParams(list_params);
        }

        /// <summary>
        /// Parameter names get a zero-based suffix by list position: ["x","y"] becomes
        /// ReportParameterFilterLoad0="x" and ReportParameterFilterLoad1="y"; an empty list sends
        /// an empty parameter list.
        /// </summary>
        public void SetFilterLoad(List<string> list_filter) {
            int tindex = 0;
            List<ReportParameter> list_params = new List<ReportParameter>();
            foreach (string s in list_filter) {
                list_params.Add(new ReportParameter("ReportParameterFilterLoad" + tindex.ToString(), s));
                tindex++;
            }   
            report_mars.SetParams(list_params);
         }

        public void SetFilterBill(List<string> list_filter)
        {
            int tindex = 0;
            List<ReportParameter> list_params = new List<ReportParameter>();
            foreach (string s in list_filter)
            {
                // Same numbering as SetFilterLoad, under the ReportParameterFilterBilling prefix.
                list_params.Add(new ReportParameter("ReportParameterFilterBilling" + tindex.ToString(), s));
                tindex++;
            }
            report_mars.SetParams(list_params);
        }

        public void SetTableData(ClassDataSetItem item)
        {
            // The item's Name is passed as the dataset name together with its dtable.
            report_mars.Add(item.Name, item.dtable);
        }

        public void Refresh() {
            report_mars.Refresh();
        }

        public void SaveToExcel(string path)
        {
            report_mars.SvaeToExcel(path);
        }

        public void Clear() {
            report_mars.Clear();
        }
    }
}
