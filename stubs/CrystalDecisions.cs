// Stand-in for the SAP Crystal Reports runtime, which no registry serves here and which runs only on
// Windows. It renders no layout: the viewer shows the data bound to the document in a read-only grid.
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        internal DataTable Data;

        public void Load(string filename)
        {
        }

        public void Close()
        {
            this.Data = null;
        }

        public void SetDataSource(DataTable dataTable)
        {
            this.Data = dataTable;
        }

        public void SetDataSource(DataSet dataSet)
        {
            this.Data = dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using CrystalDecisions.CrystalReports.Engine;

    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView grid = new DataGridView();
        private object reportSource;

        public CrystalReportViewer()
        {
            this.grid.Dock = DockStyle.Fill;
            this.grid.ReadOnly = true;
            this.grid.AllowUserToAddRows = false;
            this.Controls.Add(this.grid);
        }

        public int ActiveViewIndex { get; set; }

        public string SelectionFormula { get; set; }

        public string ViewTimeSelectionFormula { get; set; }

        public object ReportSource
        {
            get { return this.reportSource; }
            set
            {
                this.reportSource = value;
                ReportDocument document = value as ReportDocument;
                this.grid.DataSource = document == null ? null : document.Data;
            }
        }
    }
}
