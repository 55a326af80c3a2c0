/*
 * xUnit tests that drive FormPrint and PrintHelper and inspect the resulting windows. They check
 * the window state, the title and the data in the viewer's grid, how relative and rooted layout
 * paths resolve, and the errors raised for a missing layout. Each test gets its own temporary
 * folder holding a.rpt and Sub\a.rpt, and Dispose closes every open form before deleting that
 * folder. Parallel runs are disabled because the tests read the process-wide
 * Application.OpenForms.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AldaRia.Print.Forms;
using CrystalDecisions.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AldaRia.Print.Forms.Tests
{
    public class PrintTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test works in its own GUID-named folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly string layout;
        private readonly DataTable table = new DataTable("T");

        public PrintTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Sub"));
            layout = Path.Combine(dir, "a.rpt");
            // Empty files are enough here; the tests only need layouts to exist at dir\a.rpt and
            // dir\Sub\a.rpt.
            File.WriteAllText(layout, "");
            File.WriteAllText(Path.Combine(dir, "Sub", "a.rpt"), "");
            table.Columns.Add("Name");
            table.Rows.Add("x");
        }

        public void Dispose()
        {
            // The list is copied first, since closing a form removes it from OpenForms during the
            // loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                form.Close();
            }
            Directory.Delete(dir, true);
        }

        private static CrystalReportViewer Viewer(Form form)
        {
            return form.Controls.OfType<CrystalReportViewer>().Single();
        }

        private static object Shown(Form form)
        {
            // The grid's DataSource is the table the tests compare against what was bound.
            return Viewer(form).Controls.OfType<DataGridView>().Single().DataSource;
        }

        [Fact]
        public void FormPrintShowsDataTableMaximizedOutOfTaskbar()
        {
            FormPrint form = new FormPrint(dir);
            form.Title = "报表";
            form.BindData(table, "a.rpt");
            Assert.Equal(FormWindowState.Maximized, form.WindowState);
            Assert.False(form.ShowInTaskbar);
            Assert.Equal("报表", form.Text);
            Assert.Same(table, Shown(form));
        }

        [Fact]
        public void FormPrintShowsDataSet()
        {
            DataSet set = new DataSet();
            set.Tables.Add(table);
            FormPrint form = new FormPrint(dir);
            form.BindData(set, "a.rpt");
            Assert.Same(table, Shown(form));
        }

        [Fact]
        public void ReportDirIsTrimmedAndStrippedAndRootedPathIgnoresIt()
        {
            // The folder is passed padded with spaces and a trailing backslash, and the test
            // expects ReportDir to come back as the bare path, so that Sub\a.rpt then resolves
            // under it.
            FormPrint form = new FormPrint("  " + dir + "\\ ");
            Assert.Equal(dir, form.ReportDir);
            form.BindData(table, @"Sub\a.rpt");
            Assert.Same(table, Shown(form));

            // ReportDir names a folder that does not exist, yet the rooted layout path still
            // binds, so rooted paths bypass ReportDir.
            form = new FormPrint(Path.Combine(dir, "none"));
            form.BindData(table, layout);
            Assert.Same(table, Shown(form));
        }

        [Fact]
        public void MissingLayoutThrowsWithFullPathAndKeepsViewer()
        {
            FormPrint form = new FormPrint(dir);
            form.BindData(table, "a.rpt");
            object source = Viewer(form).ReportSource;
            // A failed bind must throw and leave the earlier report source and grid data in place.
            Exception error = Assert.Throws<ReportFileNotExistException>(() => form.BindData(new DataSet(), "b.rpt"));
            // The message holds the combined path dir\b.rpt, not only the name passed in.
            Assert.Contains(dir + @"\b.rpt", error.Message);
            Assert.Same(source, Viewer(form).ReportSource);
            Assert.Same(table, Shown(form));
        }

        [Fact]
        public void PrintHelperOpensOneWindowPerCall()
        {
            DataSet set = new DataSet();
            set.Tables.Add(table);
            IPrintHelper helper = new PrintHelper();
            helper.BindData(table, layout);
            helper.BindData("表", table, layout);
            helper.BindData(set, layout);
            helper.BindData("集", set, layout);
            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
            // One window opens per call, in call order; calls without a title show the default 打印.
            Assert.Equal(new[] { "打印", "表", "打印", "集" }, forms.Select(f => f.Text));
            // Every window is shown modeless with the same table.
            Assert.All(forms, f => Assert.True(f.Visible && !f.Modal && Shown(f) == table));
            bool released = false;
            ((System.ComponentModel.Component)Viewer(forms[0]).ReportSource).Disposed += (s, e) => released = true;
            forms[0].Close();
            Assert.True(released);
        }

        [Fact]
        public void PrintHelperOpensNoWindowOnMissingLayout()
        {
            IPrintHelper helper = new PrintHelper();
            Assert.Throws<ReportFileNotExistException>(() => helper.BindData("表", table, Path.Combine(dir, "b.rpt")));
            // The throw must come before any window is created.
            Assert.Empty(Application.OpenForms);
        }

        [Fact]
        public void PrintDataBindsTablesAndKeepsDefaultTitle()
        {
            DataSet set = new DataSet();
            set.Tables.Add(table);
            IPrintHelper helper = new PrintHelper();
            // An empty title keeps the default 打印; a string as Data is neither table nor set, so
            // that viewer gets no report source.
            helper.BindData(new PrintData { Title = "", Data = table, ReportFile = layout });
            helper.BindData(new PrintData { Title = "集", Data = set, ReportFile = layout });
            helper.BindData(new PrintData { Data = "x", ReportFile = layout });
            Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
            Assert.Equal(new[] { "打印", "集", "打印" }, forms.Select(f => f.Text));
            Assert.Same(table, Shown(forms[0]));
            Assert.Same(table, Shown(forms[1]));
            Assert.Null(Viewer(forms[2]).ReportSource);
        }
    }
}
