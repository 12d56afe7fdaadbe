/*
 * Writes a landscape A4 PDF holding a six-column table: one bold black header row whose six cells
 * repeat the same label, then one row of six red cells that all hold a fixed string. After that
 * document is closed, AddTB reads it back and copies each page into lya.pdf in the same folder,
 * stamping a fixed right-aligned header line and a footer with the page number. Both fonts are
 * static fields built from the SimSun collection in the application's startup folder when the
 * class is first used, so a missing font file makes that first use fail.
 */
using System;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;

namespace BellaTor
{
    public class PDF
    {
        // 字体
        static iTextSharp.text.Font ChFont7 = new iTextSharp.text.Font(BaseFont.CreateFont(Path.Combine(Application.StartupPath, "simsun.ttc,1"), BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED), 7,iTextSharp.text.Font.BOLD,iTextSharp.text.BaseColor.Red);
        /// <summary>
        /// ",1" picks the font at index 1 in the TrueType collection; IDENTITY_H allows Chinese
        /// text, and NOT_EMBEDDED leaves the font out of the file, so the viewer must supply it.
        /// </summary>
        static iTextSharp.text.Font ChFont8 = new iTextSharp.text.Font(BaseFont.CreateFont(Path.Combine(Application.StartupPath, "simsun.ttc,1"), BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED), 8, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);


        public static void ExportToPdf(string filePath)
        {
            // Rotating A4 gives landscape pages, 842 points wide and 595 high.
            Document document = new Document(PageSize.A4.Rotate());
            try
            {
                // FileMode.Create overwrites any existing file at filePath.
                PdfWriter.GetInstance(document, new FileStream(filePath, FileMode.Create));
                document.Open();

                // 创建一个表格
                PdfPTable table = new PdfPTable(6); // 6列
                // Cells fill a row left to right and start a new row after every sixth, so the six
                // header calls make one row and the six data calls the next.
                table.WidthPercentage = 100;

                // 添加表头
                for (int i = 0; i < 6; i++)
                {
                    AddHeader(table);
                }

                string data = "24/20/27 15:00:00 25.60";
                 AddData(table,data);
                AddData(table, data);
                AddData(table, data);
                AddData(table, data);
                AddData(table, data);
                AddData(table, data);


                document.Add(table);
            }
            catch (Exception e)
            {
                // Errors are logged and passed on to the caller, so AddTB below does not run on a
                // broken file.
                Console.Error.WriteLine("An error occurred: " + e.Message);
                throw;
            }
            finally
            {
                // Close runs even after an error and finishes writing the file, which AddTB then
                // reads.
                document.Close();
            }

           var filedir = System.IO.Path.GetDirectoryName(filePath);
            // The copy is always named lya.pdf and goes into the folder of filePath, beside the
            // first file.
            AddTB(filePath, filedir + "\\lya.pdf");
        }

        static void AddHeader(PdfPTable table)
        {
            string data1 = "   日期  时间  ℃ ";
            PdfPCell cell = new PdfPCell(new Phrase(data1, ChFont8));
            table.AddCell(cell);
        }

        static void AddData(PdfPTable table, string content)
        {
            PdfPCell cell = new PdfPCell(new Phrase(content, ChFont7));
            // With no top or bottom border, data rows show no lines between them.
            cell.Border = Rectangle.LEFT_BORDER | Rectangle.RIGHT_BORDER; // 仅保留左右边框
            table.AddCell(cell);
        }

        static void AddCellToTable(PdfPTable table, string content, bool isHeader)
        {
            PdfPCell cell = new PdfPCell(new Phrase(content));
            // Without a font the phrase uses the default font; header cells also get a light grey
            // background.
            if (isHeader) cell.BackgroundColor = new BaseColor(200, 200, 200);
            table.AddCell(cell);
        }

        static void AddTB(string src, string dest)
        {
            // 打开原始PDF文档
            PdfReader reader = new PdfReader(src);
            int n = reader.NumberOfPages;

            // 创建新的PDF文档
            Document document = new Document();
            // PdfCopy keeps each imported page's own size, so the empty Document needs no page
            // size.
            PdfCopy writer = new PdfCopy(document, new FileStream(dest, FileMode.Create));

            // 准备页眉和页脚
            iTextSharp.text.pdf.PdfPTable header = new iTextSharp.text.pdf.PdfPTable(1);
            iTextSharp.text.pdf.PdfPTable footer = new iTextSharp.text.pdf.PdfPTable(1);

            // 页眉内容
            iTextSharp.text.pdf.PdfPCell headerCell = new iTextSharp.text.pdf.PdfPCell(new Phrase("1111111111111111111", ChFont7));
            headerCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
            headerCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
            // The header table is built once and written again on every page; only the footer
            // changes per page.
            header.AddCell(headerCell);

            document.Open();

            // 遍历原始PDF的每一页
            for (int i = 1; i <= n; i++)
            {
                // 获取当前页面
                iTextSharp.text.pdf.PdfImportedPage page = writer.GetImportedPage(reader, i);
                // PdfCopy puts nothing of its DirectContent on a copied page: header and footer
                // are drawn on the page's stamp, which is applied before the page is added.
                PdfCopy.PageStamp stamp = writer.CreatePageStamp(page);

                // 获取页面大小
                Rectangle pageSize = reader.GetPageSizeWithRotation(i);
                // TotalWidth must be set before WriteSelectedRows; on landscape A4 it is 842 − 50
                // = 792, written from x = 25 so that 25 is left on each side.
                header.TotalWidth = pageSize.Width - 50; // 留出边距

                // 添加页眉
                header.WriteSelectedRows(0, -1, 25, pageSize.Height - 30, stamp.GetOverContent());

                // 构建页脚内容
                iTextSharp.text.pdf.PdfPCell footerCell = new iTextSharp.text.pdf.PdfPCell(new Phrase($"页脚文本 - 第{i}页", ChFont7));
                footerCell.Border = iTextSharp.text.Rectangle.NO_BORDER;
                footerCell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                // Clearing the previous page's cell leaves the footer with one row, holding this
                // page's number.
                footer.DeleteBodyRows();
                footer.AddCell(footerCell);
                footer.TotalWidth = pageSize.Width - 50; // 留出边距

                // 添加页脚
                footer.WriteSelectedRows(0, -1, 25, 30, stamp.GetOverContent());
                stamp.AlterContents();

                // 添加原始页面
                writer.AddPage(page);
            }

            // 关闭文档
            document.Close();
            // The reader is closed only after the copied document is closed.
            reader.Close();

            Console.WriteLine("PDF文档已成功更新并包含页眉和页脚。");
        }
    }
}
