/*
 * Builds a three-row sales table in memory, binds it with a title to the layout file Sales.rpt in
 * a FormPrint window, and runs that window as the application's message loop.
 */
using System;
using System.Data;
using System.Windows.Forms;
using AldaRia.Print.Forms;

namespace AldaRia.Print.Example
{
    static class Program
    {
        /// <summary>
        /// Windows Forms needs the UI thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            DataTable sales = new DataTable("Sales");
            sales.Columns.Add("商品", typeof(string));
            sales.Columns.Add("数量", typeof(int));
            sales.Columns.Add("金额", typeof(decimal));
            sales.Rows.Add("苹果", 12, 36.00m);
            sales.Rows.Add("香蕉", 5, 12.50m);
            sales.Rows.Add("橙子", 8, 20.00m);

            FormPrint form = new FormPrint();
            form.Title = "销售报表";
            form.BindData(sales, "Sales.rpt");
            Application.Run(form);
        }
    }
}
