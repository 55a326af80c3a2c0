/*
 * Implements IPrintHelper by creating a new FormPrint for each call, using the default report
 * directory. Each call optionally sets the title, binds the data and shows the window without
 * blocking. Every call opens its own window. If the report file is missing, the exception from
 * BindData comes before Show, so no window appears.
 */
using System.Data;

namespace AldaRia.Print.Forms
{
    public class PrintHelper : IPrintHelper
    {
        public void BindData(DataTable printData, string reportFile)
        {
            FormPrint frm = new FormPrint();
            frm.BindData(printData, reportFile);
            frm.Show();
        }

        public void BindData(string title, DataTable printData, string reportFile)
        {
            FormPrint frm = new FormPrint();
            frm.Title = title;
            frm.BindData(printData, reportFile);
            frm.Show();
        }

        public void BindData(DataSet printData, string reportFile)
        {
            FormPrint frm = new FormPrint();
            frm.BindData(printData, reportFile);
            frm.Show();
        }

        public void BindData(string title, DataSet printData, string reportFile)
        {
            FormPrint frm = new FormPrint();
            frm.Title = title;
            frm.BindData(printData, reportFile);
            frm.Show();
        }

        /// <summary>
        /// Title is applied only when non-empty, so otherwise the form keeps its designer caption.
        /// </summary>
        public void BindData(PrintData config)
        {
            FormPrint frm = new FormPrint();
            if (!string.IsNullOrEmpty(config.Title))
            {
                frm.Title = config.Title;
            }
            // DataTable and DataSet are unrelated types, so at most one branch binds. Any other
            // Data value shows an empty viewer.
            if (config.Data is DataTable)
            {
                frm.BindData((DataTable)config.Data, config.ReportFile);
            }
            if (config.Data is DataSet)
            {
                frm.BindData((DataSet)config.Data, config.ReportFile);
            }
            frm.Show();
        }
    }
}
