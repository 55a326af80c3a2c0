namespace AldaRia.Print.Forms
{
    /// <summary>
    /// 打印数据
    /// </summary>
    public class PrintData
    {
        public string Title { get; set; }

        /// <summary>
        /// DataTable 或 DataSet
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 报表文件，如果是相对路径，是相对于ReportDir的文件路径
        /// </summary>
        public string ReportFile { get; set; }
    }
}
