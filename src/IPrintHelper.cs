/*
 * Contract for binding a DataTable or DataSet, with an optional title, or a PrintData bundle, to a
 * report layout file.
 */
using System.Data;

namespace AldaRia.Print.Forms
{
    public interface IPrintHelper
    {
        void BindData(DataTable printData, string reportFile);

        void BindData(string title, DataTable printData, string reportFile);

        void BindData(DataSet printData, string reportFile);

        void BindData(string title, DataSet printData, string reportFile);

        void BindData(PrintData config);
    }
}
