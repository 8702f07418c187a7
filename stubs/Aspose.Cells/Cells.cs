// Stand-in for Aspose.Cells: the members FireCrawler calls, handing the work on to NPOI's HSSF (.xls).
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Excel97To2003
    }

    public class Workbook
    {
        public Workbook()
        {
            Worksheets = new WorksheetCollection();
            Worksheets.Add("Sheet1");
        }

        public WorksheetCollection Worksheets { private set; get; }

        /// <summary>
        /// saveFormat is ignored here and the workbook is always written as .xls, whereas
        /// Aspose.Cells writes the format it is given.
        /// </summary>
        public void Save(Stream stream, SaveFormat saveFormat)
        {
            Worksheets.Book.Write(stream);
        }
    }

    public class WorksheetCollection
    {
        internal HSSFWorkbook Book = new HSSFWorkbook();

        public void Clear()
        {
            while (Book.NumberOfSheets > 0)
            {
                Book.RemoveSheetAt(0);
            }
        }

        public Worksheet Add(string sheetName)
        {
            return new Worksheet { Cells = new Cells { Sheet = Book.CreateSheet(sheetName) } };
        }
    }

    public class Worksheet
    {
        public Cells Cells { internal set; get; }
    }

    public class Cells
    {
        internal ISheet Sheet;

        public Cell this[int row, int column]
        {
            get { return new Cell { Target = CellUtil.GetCell(CellUtil.GetRow(row, Sheet), column) }; }
        }
    }

    public class Cell
    {
        internal ICell Target;

        public object Value
        {
            set { Target.SetCellValue((string)value); }
        }
    }
}
