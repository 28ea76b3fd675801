// Stands in for ExcelDataReader.DataSet: reads every sheet of an IExcelDataReader into a DataSet.
using System;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataTableConfiguration
    {
        /// <summary>The first row gives the column names.</summary>
        public bool UseHeaderRow { get; set; }
    }

    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader reader, ExcelDataSetConfiguration configuration = null)
        {
            var set = new DataSet();
            reader.Reset();
            do
            {
                var table = new DataTable(reader.Name);
                var header = configuration?.ConfigureDataTable?.Invoke(reader)?.UseHeaderRow ?? false;
                var first = true;
                while (reader.Read())
                {
                    for (var i = table.Columns.Count; i < reader.FieldCount; i++)
                    {
                        var name = header && first ? Convert.ToString(reader.GetValue(i)) : null;
                        table.Columns.Add(string.IsNullOrEmpty(name) || table.Columns.Contains(name) ? "Column" + i : name, typeof(object));
                    }
                    if (!(header && first))
                    {
                        var values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                    first = false;
                }
                set.Tables.Add(table);
            } while (reader.NextResult());
            return set;
        }
    }
}
