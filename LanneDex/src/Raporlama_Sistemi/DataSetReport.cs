using System.Data;

namespace LanneDex
{
    /// <summary>The data set the reconciliation report binds: its rows are in the DataTableBaBs table.</summary>
    public class DataSetReport : DataSet
    {
        public DataSetReport()
        {
            DataSetName = "DataSetReport";
            Tables.Add("DataTableBaBs");
        }
    }
}
