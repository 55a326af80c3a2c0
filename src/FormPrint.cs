/*
 * Shows a Crystal Reports file filled with a DataTable or DataSet in a maximized window that stays
 * out of the taskbar. A report path that is not rooted is joined onto ReportDir. The file's
 * existence is checked before the report is loaded, and a missing file raises
 * ReportFileNotExistException. Each BindData call loads into the single reportDocument field,
 * which the form closes and disposes when it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Reflection;
using System.IO;
namespace AldaRia.Print.Forms
{
    public partial class FormPrint : Form
    {
        private string _reportDir;

        /// <summary>
        /// Defaults the report directory to the application's startup folder.
        /// </summary>
        public FormPrint()
            : this(Application.StartupPath)
        {
        }
        public FormPrint(string reportDir)
        {
            InitializeComponent();
            this.ShowInTaskbar = false;
            this.WindowState = FormWindowState.Maximized;
            // Goes through the property setter so the directory is normalized.
            this.ReportDir = reportDir;
        }
        /// <summary>
        /// 报表文件所在目录
        /// </summary>
        public string ReportDir
        {
            get { return _reportDir; }
            set
            {
                _reportDir = value;
                // Null or empty falls back to the entry assembly's folder, so a relative report
                // path still has a base directory.
                if (string.IsNullOrEmpty(_reportDir))
                {
                    _reportDir = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                }
                _reportDir = _reportDir.Trim();
                // Strips one trailing backslash so that GetFullReportFile adds exactly one
                // separator; for example, "C:\Reports\ " becomes "C:\Reports".
                if (_reportDir.Length > 0 && _reportDir[_reportDir.Length - 1] == '\\')
                {
                    _reportDir = _reportDir.Remove(_reportDir.Length - 1);
                }
            }
        }
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
        /// <param name="printData">打印数据</param>
        /// <param name="reportFile">报表文件，如果是相对路径，是相对于ReportDir的文件路径</param>
        public void BindData(DataTable printData, string reportFile)
        {
            reportFile = GetFullReportFileAndValidate(reportFile);
            // The report must be loaded before data is bound to it, and before the viewer is given
            // the document.
            reportDocument.Load(reportFile);
            reportDocument.SetDataSource(printData);
            crystalReportViewer1.ReportSource = reportDocument;
        }
        public void BindData(DataSet printData, string reportFile)
        {
            reportFile = GetFullReportFileAndValidate(reportFile);
            reportDocument.Load(reportFile);
            reportDocument.SetDataSource(printData);
            crystalReportViewer1.ReportSource = reportDocument;
        }
        private string GetFullReportFileAndValidate(string reportFile)
        {
            // Resolves the path before the existence check, so a relative name is checked at its
            // real location.
            string fullReportFile = GetFullReportFile(reportFile);
            DoValidate(fullReportFile);
            return fullReportFile;
        }
        private void DoValidate(string reportFile)
        {
            if (!File.Exists(reportFile))
            {
                ThrowReportFileNotExist(reportFile);
            }
        }
        private string GetFullReportFile(string reportFile)
        {
            if (Path.IsPathRooted(reportFile))
            {
                return reportFile;
            }
            else
            {
                 // For example, ReportDir "C:\Reports" and "sales.rpt" give
                 // "C:\Reports\sales.rpt".
                 return _reportDir + @"\" + reportFile;
            }
        }
        private void ThrowReportFileNotExist(string reportFile)
        {
            throw new ReportFileNotExistException(reportFile);
        }
    }
}
