// Stands in for Aspose.Cells (a paid library, not to be used here): only the members FlashLog calls,
// in Aspose's shape, handing on to NPOI's HSSF, so that Workbook.Save writes a real .xls file.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Aspose.Cells
{
    public enum TextAlignmentType { General, Center }

    public class Font { public string Name { get; set; } }

    public class Style
    {
        public Font Font { get; } = new Font();
        public TextAlignmentType HorizontalAlignment { get; set; }
    }

    public class Workbook
    {
        internal readonly HSSFWorkbook book = new HSSFWorkbook();
        private readonly Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
        public WorksheetCollection Worksheets { get; }

        /// <summary>A new workbook holds one sheet, "Sheet1", as Aspose's does.</summary>
        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
            Worksheets.Add("Sheet1");
        }

        /// <summary>Always writes the Excel 97-2003 (.xls) format.</summary>
        public void Save(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create)) book.Write(fs);
        }

        // A .xls file holds at most 4000 cell styles, so equal styles share one.
        internal ICellStyle cellstyle(Style s)
        {
            string key = s.Font.Name + "|" + s.HorizontalAlignment;
            ICellStyle cs;
            if (!styles.TryGetValue(key, out cs))
            {
                cs = book.CreateCellStyle();
                if (s.Font.Name != null)
                {
                    IFont f = book.CreateFont();
                    f.FontName = s.Font.Name;
                    cs.SetFont(f);
                }
                cs.Alignment = s.HorizontalAlignment == TextAlignmentType.Center ? HorizontalAlignment.Center : HorizontalAlignment.General;
                styles.Add(key, cs);
            }
            return cs;
        }
    }

    public class WorksheetCollection
    {
        private readonly Workbook wb;
        internal WorksheetCollection(Workbook wb) { this.wb = wb; }
        public void RemoveAt(int index) { wb.book.RemoveSheetAt(index); }
        public Worksheet Add(string sheetName) { return new Worksheet(new Cells(wb, wb.book.CreateSheet(sheetName))); }
    }

    public class Worksheet
    {
        internal Worksheet(Cells cells) { Cells = cells; }
        public Cells Cells { get; }
    }

    public class Cells
    {
        private readonly Workbook wb;
        private readonly ISheet sheet;
        internal Cells(Workbook wb, ISheet sheet) { this.wb = wb; this.sheet = sheet; }

        /// <summary>width in characters, as Aspose counts it.</summary>
        public void SetColumnWidth(int column, double width) { sheet.SetColumnWidth(column, (int)(width * 256)); }

        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            sheet.AddMergedRegion(new CellRangeAddress(firstRow, firstRow + totalRows - 1, firstColumn, firstColumn + totalColumns - 1));
        }

        public Cell this[int row, int column]
        {
            get
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new Cell(wb, r.GetCell(column) ?? r.CreateCell(column));
            }
        }
    }

    public class Cell
    {
        private readonly Workbook wb;
        private readonly ICell cell;
        internal Cell(Workbook wb, ICell cell) { this.wb = wb; this.cell = cell; }

        /// <summary>Numbers are written as numbers, anything else as its text.</summary>
        public void PutValue(object value)
        {
            if (value is int || value is long || value is float || value is double || value is decimal)
                cell.SetCellValue(Convert.ToDouble(value));
            else cell.SetCellValue(value == null ? null : value.ToString());
        }

        public void SetStyle(Style style) { cell.CellStyle = wb.cellstyle(style); }
    }
}
