/*
 * Exception whose message is a fixed prefix followed by the report file path.
 */
using System;

namespace AldaRia.Print.Forms
{
    public class ReportFileNotExistException : Exception
    {
        public ReportFileNotExistException(string reportFile)
            : base("报表文件不存在：" + reportFile)
        {
        }
    }
}
