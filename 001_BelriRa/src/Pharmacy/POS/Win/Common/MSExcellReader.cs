/*
 * Loads one worksheet of an Excel workbook into a DataTable, choosing the binary or OpenXml reader
 * of ExcelDataReader from the file extension. The first row of the sheet supplies the column
 * names.
 */
using ExcelDataReader;
using System.Data;
using System.IO;
using System.Linq;

namespace Pharmacy.POS.Win.Common
{
    public class MSExcellReader
    {
        public MSExcellReader(string xlsxFilePath)
        {
            this.FilePath = xlsxFilePath;
        }

        public string FilePath { get; set; }

        public DataTable ReadFromXlsx(int sheetIndex = 0)
        {
            // Used only to read the extension; the file contents are opened separately below.
            FileInfo fileInfo = new FileInfo(this.FilePath);

            using (FileStream stream = File.Open(this.FilePath, FileMode.Open, FileAccess.Read))
            {
                IExcelDataReader excelReader = null;

                // The comparison is case-sensitive, so a name ending in ".XLSX" falls through to
                // the unknown-extension exception.
                if (fileInfo.Extension.Equals(".xls"))
                {
                    //... Reading from a binary Excel file ('97-2003 format; *.xls)
                    excelReader = ExcelReaderFactory.CreateBinaryReader(stream);
                }
                else if (fileInfo.Extension.Equals(".xlsx"))
                {
                    //...  Reading from a OpenXml Excel file (2007 format; *.xlsx)
                    excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);
                }
                else
                {
                    throw new System.Exception("Unknown excel file extension");
                }

                var conf = new ExcelDataSetConfiguration
                {
                    ConfigureDataTable = (ex) => new ExcelDataTableConfiguration { UseHeaderRow = true }
                };

                // AsDataSet loads every sheet into memory before one is chosen, and a sheetIndex
                // beyond the sheet count throws.
                return  excelReader.AsDataSet(conf).Tables[sheetIndex];
            }
            
        }
    }
}
