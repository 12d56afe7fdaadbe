using System;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace BellaTor
{
    public class AlarmPageEvent : PdfPageEventHelper
    {
        private readonly DateTime _createTime;
        private readonly BaseFont _baseFont;
        private const float LineYPosition = 50f;
        int ycount = 0;

        public AlarmPageEvent(DateTime createTime, int ycount)
        {
            // The value is stored as the passed count plus one, so passing 4 makes the third page
            // read "3/5".
            this.ycount = ycount+1;
            _createTime = createTime;
            _baseFont = BaseFont.CreateFont(Program.fontfilename, BaseFont.IDENTITY_H, false);
        }

        public override void OnEndPage(PdfWriter writer, Document document)
        {
            PdfContentByte cb = writer.DirectContent;
            Rectangle pageSize = document.PageSize;

            DrawFooterLine(cb, pageSize);

            //重绘文件底部的信息
            ColumnText.ShowTextAligned(cb, Element.ALIGN_LEFT,new Phrase("www.vendor.example",new Font(_baseFont,9)), pageSize.GetLeft(40), pageSize.GetBottom(20), 0);
            // ALIGN_CENTER centres the counter on a point 40 points in from the right edge, so
            // longer counters grow equally both ways. PageNumber is the page being closed.
            ColumnText.ShowTextAligned(cb, Element.ALIGN_CENTER, new Phrase(string.Format("{0}/{1}",writer.PageNumber,ycount),new Font(_baseFont,9)), pageSize.GetRight(40), pageSize.GetBottom(20), 0);
        }

        private void DrawFooterLine(PdfContentByte cb, Rectangle pageSize)
        {
            // Saving and restoring the graphics state keeps this line width and colour from
            // leaking into later drawing on the shared DirectContent.
            cb.SaveState();

            // 设置线条样式
            cb.SetLineWidth(0.5f);
            cb.SetColorStroke(BaseColor.Black);

            // GetBottom(50) gives the bottom edge plus 50 points, so the line sits above the
            // footer text drawn at bottom plus 20.
            float y = pageSize.GetBottom(LineYPosition);

            // 绘制线条
            cb.MoveTo(pageSize.Left, y);
            cb.LineTo(pageSize.Right, y);
            cb.Stroke();

            cb.RestoreState();
        }
    }
}
