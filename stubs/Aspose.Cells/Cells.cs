// SKELETON: replaced by the analysis issue.
namespace Aspose.Cells
{
    public enum TextAlignmentType { Center, Left, Right }
    public class Font { public string Name { get; set; } }
    public class Style { public Font Font { get; } = new Font(); public TextAlignmentType HorizontalAlignment { get; set; } }
    public class Cell { public void PutValue(object v) { } public void SetStyle(Style s) { } }
    public class Cells { public void SetColumnWidth(int c, double w) { } public void Merge(int r, int c, int rows, int cols) { } public Cell this[int r, int c] { get { return new Cell(); } } }
    public class Worksheet { public Cells Cells { get; } = new Cells(); }
    public class WorksheetCollection { public void RemoveAt(int i) { } public Worksheet Add(string name) { return new Worksheet(); } }
    public class Workbook { public WorksheetCollection Worksheets { get; } = new WorksheetCollection(); public void Save(string path) { } }
}
