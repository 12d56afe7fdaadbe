/*
 * Builds a multi-page A4 PDF report for one logger recording and writes it to a file. The report
 * has a cover page, then data pages, then a signature table and an audit log. The cover page shows
 * device settings, summary statistics, marked events, alarm thresholds and a chart image. The data
 * pages lay the readings out in six side-by-side columns, with any value outside its limits in
 * red. Generate is the single entry point and reads the properties set beforehand. It works out
 * the data page count once, stores it in ycount, and shares it with the page event and both data
 * table builders. Whether the recording has one or two channels decides the rows per page, the
 * header text and the cell layout.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
namespace BellaTor
{
    /// <summary>
    /// Set model and mtjfx, and optionally isnormal, dataqianzhu and log, before calling Generate.
    /// One instance holds page-count state for one report.
    /// </summary>
    public class PdfGenerator
    {
        /// <summary>
        /// The recording to report. Generate and the builders it calls dereference model.data and
        /// model.sysinfo with no null check, so model must be set before Generate runs.
        /// </summary>
        public DLKFile model { get; set; }
        /// <summary>
        /// Picks the cover icon: true loads normal.png and false loads alarm.png, both from the
        /// application startup folder.
        /// </summary>
        public bool isnormal { get; set; }
        /// <summary>
        /// Precomputed statistics shown on the cover, used there as ready-made display strings. It
        /// is dereferenced without a null check.
        /// </summary>
        public tjfx mtjfx { get; set; }
        /// <summary>
        /// Signature rows read through columns qm1 to qm4. Null or empty leaves only the signature
        /// table's heading and column labels.
        /// </summary>
        public DataTable dataqianzhu { get; set; }
        /// <summary>
        /// Audit rows read through columns sj, user, option and detail. Null or empty leaves only
        /// the heading and labels.
        /// </summary>
        public DataTable log { get; set; }
        /// <summary>
        /// Taken once when the instance is built, so the cover's creation time and the value passed
        /// to the page event are the same instant.
        /// </summary>
        private DateTime _createTime = DateTime.Now;
        /// <summary>
        /// Holds the readings-per-page page count at first, then Generate overwrites it with the
        /// final page count. The data table loops run once per unit of this final value.
        /// </summary>
        private int ycount = 0;
        /// <summary>
        /// Number of readings, copied from model.data in Generate. The data table methods use it to
        /// decide whether to page through the list.
        /// </summary>
        private int datacount = 0;
         /// <summary>
         /// The three static fonts are built once per type from the configured font file. They use
         /// IDENTITY_H, a Unicode horizontal encoding that can render Chinese, and NOT_EMBEDDED, so
         /// the glyphs are not written into the PDF. Bold 7pt red marks out-of-limit readings, 7pt
         /// black marks the rest, and bold 8pt is used for the data page headers.
         /// </summary>
         static iTextSharp.text.Font ChFont7red = new iTextSharp.text.Font(BaseFont.CreateFont(Program.fontfilename, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED), 7, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Red);
         static iTextSharp.text.Font ChFont7black = new iTextSharp.text.Font(BaseFont.CreateFont(Program.fontfilename, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED), 7, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
         static iTextSharp.text.Font ChFont8 = new iTextSharp.text.Font(BaseFont.CreateFont(Program.fontfilename, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED), 8, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);

        public PdfGenerator()
        {
        }

        /// <summary>
        /// Writes the whole report to outputPath, replacing any existing file, in a fixed order.
        /// First comes the cover, then the data pages, each data page starting with NewPage, then
        /// the signature table and the log table, which flow on after the last data page. The
        /// writer and page event must be attached before document.Open, and the document must be
        /// closed for the file to be completed.
        /// </summary>
        public void Generate(string outputPath)
        {
            datacount = model.data.Count;
            // Readings per data page: 6 columns of 57 rows is 342 for one channel, and 6 columns
            // of 67 rows is 402 for two channels.
            int c = 342;
            if (model.sysinfo.gettdcount() > 1)
            {
                c = 402;
            }
            // Ceiling division: 1000 readings at 342 per page gives 2 remainder 316, which rounds
            // up to 3. With no readings the count stays 0 and no data page is produced.
            ycount = datacount / c;
            if (model.data.Count % c != 0) ycount++;


            // Adds 6 slots per page, one for each header cell on a page, and divides again by the
            // page size including those slots (c + 6). For 1000 readings: 1000 + 3*6 = 1018, and
            // 1018 / 348 = 2 remainder 322, so pagecount = 3.
            int td2count = datacount + ycount * 6;

            int pagecount = td2count / (c + 6);//总页数
            if (td2count % (c + 6) != 0) pagecount++;

            // From here on ycount holds the final data page count, which the data table loops and
            // the page event both rely on.
            ycount = pagecount;




            Document document = new Document(PageSize.A4);
    
            // 设置页码页脚
            PdfWriter writer = PdfWriter.GetInstance(document, new FileStream(outputPath, FileMode.Create));
            // The page event receives the creation time and the data page count. It is attached
            // before Open so it sees every page.
            writer.PageEvent = new AlarmPageEvent(_createTime,ycount); // 自定义页眉页脚
            // 统一定义样式
            BaseFont bfChinese = BaseFont.CreateFont(Program.fontfilename, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
            // The 9pt plain and bold fonts are passed down to the cover and to the signature and
            // log sections. The data pages use the static 7pt and 8pt fonts instead.
            iTextSharp.text.Font font = new iTextSharp.text.Font(bfChinese, 9);
            iTextSharp.text.Font boldFont = new iTextSharp.text.Font(bfChinese, 9, iTextSharp.text.Font.BOLD);

            document.Open();
          

            // The cover uses the first page. Each data page calls NewPage itself, so the readings
            // never share a page with the cover.
            AddFirstPage(document, font, boldFont,writer);
            if (model.sysinfo.gettdcount() > 1)
                AddDataTable2(document, font);
            else
                AddDataTable1(document, font);

            // The signature and audit tables follow the last data page without a page break, so
            // they start wherever the readings end.
            AddDataQianzhu(document, boldFont, font);

            AddLog(document, boldFont, font);
            document.Close();
        }

        /// <summary>
        /// Lays out the cover as a stack of separate tables added in order: the title block, device
        /// information, log summary, marked events, alarm conditions and the chart image. Each
        /// label switches to English when Program.ischinese is false.
        /// </summary>
        private void AddFirstPage(Document doc, iTextSharp.text.Font font, iTextSharp.text.Font boldFont,PdfWriter writer)
        {



            // The relative name is appended to the startup path. A missing file makes
            // Image.GetInstance throw, which aborts Generate.
            string imgpath = "\\alarm.png";
            if (isnormal) imgpath = "\\normal.png";
            // 添加图片到封面
            Image img = Image.GetInstance(System.Windows.Forms.Application.StartupPath + imgpath);
            img.ScaleToFit(50f, 50f);  // 适当缩放图片

            // Three columns in ratio 3:3:4. The icon takes column one across three rows, so each
            // following row fills only the two remaining columns.
            PdfPTable table = new PdfPTable(new float[] { 3, 3, 4 }) { WidthPercentage = 100 };

            // Rowspan 3 means the next two rows need just two columns each. The blank colspan-2
            // cell and the time-zone note fill them.
            PdfPCell imgCell = new PdfPCell(img) { Border = 0, HorizontalAlignment = Element.ALIGN_LEFT, VerticalAlignment = Element.ALIGN_LEFT, Rowspan = 3 };
            table.AddCell(imgCell);

            BaseFont bfChinese = BaseFont.CreateFont(Program.fontfilename, BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);

            string title = "数据报告";
            if (!Program.ischinese)
                title = "DATA REPORT";
            Paragraph titlePara = new Paragraph(title, new iTextSharp.text.Font(bfChinese, 26)) { Alignment = Element.ALIGN_LEFT };
            PdfPCell titleCell = new PdfPCell(titlePara) { Border = 0, PaddingBottom = 3f, PaddingLeft = 10f }; // 控制底部边距
            table.AddCell(titleCell);

            string createdlabel = "创建时间";
            if (!Program.ischinese)
                createdlabel = "Created Date";
            // Row one's third cell is the creation time in year/month/day 24-hour form, aligned to
            // the bottom next to the title.
            table.AddCell(new PdfPCell(new Phrase($"{createdlabel} {_createTime:yyyy/MM/dd HH:mm:ss}", font)) { Border = 0, HorizontalAlignment = Element.ALIGN_LEFT, VerticalAlignment = Element.ALIGN_BOTTOM });
            // An empty cell spanning two columns whose only visible part is its 2pt bottom border,
            // which draws a rule under the title and creation time.
            table.AddCell(CreateCellhavebottom("", font, 2));
            table.AddCell(CreateCell("All times show are based on GMT +08 And 24-Hour clock [YY/MM/DD HH:MM:SS]", font, 2));


            doc.Add(table);

            Paragraph phraph= new Paragraph("\n");
            doc.Add(phraph);
            // 设备信息
            table = new PdfPTable(4) { WidthPercentage = 100 };
            // Four columns hold two label/value pairs per row under a heading that spans all four.
            // Eight pairs fill exactly four rows, so no row is left incomplete.
            string deviceinfo = "设备信息";
            if (!Program.ischinese)
                deviceinfo = "Device Information";
            table.AddCell(CreateCellHead1(deviceinfo, boldFont, 4));
            string devicetype = "设备类型";
            if (!Program.ischinese)
                devicetype = "Device Type";
            table.AddCell(CreateCell(devicetype, font));
            table.AddCell(CreateCell(model.sysinfo.sblx, font));
            string firmware = "固件版本";
            if (!Program.ischinese)
                firmware = "Firmware Ver";
            table.AddCell(CreateCell(firmware, font));
            table.AddCell(CreateCell(model.sysinfo.softver, font));
            string serialnumber = "设备系列号";
            if (!Program.ischinese)
                serialnumber = "Serial Number";
            table.AddCell(CreateCell(serialnumber, font));
            table.AddCell(CreateCell(model.sysinfo.xlh, font));
            string loginterval = "记录间隔";
            if (!Program.ischinese)
                loginterval= "Log Interval";
            table.AddCell(CreateCell(loginterval, font));
            string intervalunit = "秒";
            if (!Program.ischinese)
                intervalunit = "s";
            // The interval number and its unit are joined with no space, for example 10s.
            table.AddCell(CreateCell($"{model.sysinfo.caiyangtime}{intervalunit}", font));
            string startmode = "开始模式";
            if (!Program.ischinese)
                startmode = "Start Mode";
            table.AddCell(CreateCell(startmode, font));
            table.AddCell(CreateCell(model.sysinfo.enmodelstr, font));

            string stopmode = "停止模式";
            if (!Program.ischinese)
                stopmode = "Stop Mode";
            table.AddCell(CreateCell(stopmode, font));
            table.AddCell(CreateCell(model.sysinfo.stopmodelstr, font));
            string startdelay = "启动延时";
            if (!Program.ischinese)
                startdelay = "Start Delay";
            table.AddCell(CreateCell(startdelay, font));
            string delayunit = "秒";
            if (!Program.ischinese)
                delayunit = "s";
            table.AddCell(CreateCell($"{model.sysinfo.enystime}{delayunit}", font));
            string description = "描述信息";
            if (!Program.ischinese)
                description = "Description";
            table.AddCell(CreateCell(description, font));
            table.AddCell(CreateCell(model.sysinfo.roadnote, font));

            doc.Add(table);

            // 记录统计
            table = new PdfPTable(4) { WidthPercentage = 100 };
            // Same two-pairs-per-row layout as device information, with eight pairs again filling
            // four complete rows.
            string logsummary = "记录统计";
            if (!Program.ischinese)
                logsummary = "Log Summary";
            table.AddCell(CreateCellHead1(logsummary, boldFont, 4));
            string max = "最大值";
            if (!Program.ischinese)
                max = "Max";
            table.AddCell(CreateCell(max, font));
            table.AddCell(CreateCell(mtjfx.m.max, font));
            string firstpointtime = "起始时间";
            if (!Program.ischinese)
                firstpointtime = "First Point Time";
            table.AddCell(CreateCell(firstpointtime, font));
            table.AddCell(CreateCell(mtjfx.firstsj, font));
            string min = "最小值";
            if (!Program.ischinese)
                min = "Min";
            table.AddCell(CreateCell(min, font));
            table.AddCell(CreateCell(mtjfx.m.min, font));
            string stoptime = "停止时间";
            if (!Program.ischinese)
                stoptime = "Stop Time";
            table.AddCell(CreateCell(stoptime, font));
            table.AddCell(CreateCell(mtjfx.endsj, font));
            string average = "平均值";
            if (!Program.ischinese)
                average = "Average";
            table.AddCell(CreateCell(average, font));
            table.AddCell(CreateCell(mtjfx.m.avg, font));
            string triplength = "运行时间";
            if (!Program.ischinese)
                triplength = "Trip Length";
            table.AddCell(CreateCell(triplength, font));
            table.AddCell(CreateCell(mtjfx.recordsjrange, font));
            string mkt = "平均动力学温度";
            if (!Program.ischinese)
                mkt = "Mkt";
            table.AddCell(CreateCell(mkt, font));
            table.AddCell(CreateCell(mtjfx.m.mkt, font));
            string pointcount = "记录条数";
            if (!Program.ischinese)
                pointcount = "Number of Points";
            table.AddCell(CreateCell(pointcount, font));
            table.AddCell(CreateCell(mtjfx.datacount, font));
            doc.Add(table);
            // Mark事件
            table = new PdfPTable(4) { WidthPercentage = 100 };
            string marktext = "Mark事件";
            if (!Program.ischinese)
                marktext = "Marked Events";
            table.AddCell(CreateCellHead1(marktext, boldFont, 4));
            // With no marks the table holds only its heading. Each mark spans two columns, so two
            // marks share a row.
            if (model.mark != null)
            {
                int i = 1;
                foreach (KeyValuePair<DateTime, List<float>> item in model.mark)
                {
                    // Numbers the marks from 1 and shows the mark time with the channel-one value
                    // and unit. Item.Value[1] is read only when there are two channels, so
                    // one-channel marks need only one value. The two values are joined with no
                    // separator.
                    marktext = $"{i++}:{item.Key} {item.Value[0]}{model.sysinfo.gettd1dw()}" + ((model.sysinfo.gettdcount() > 1) ? $"{item.Value[1]}{model.sysinfo.gettd2dw()}" : "");
                    table.AddCell(CreateCell(marktext, font, 2));
                }
            }

            // An odd number of marks leaves the last row half filled, which would be left out.
            table.CompleteRow();
            doc.Add(table);

            // 报警阈值
            table = new PdfPTable(7) { WidthPercentage = 100 };
            // The heading row spans 1+1+2+1+1+1 = 7 columns. Each threshold row below is a
            // separate 7-column table with the same spans, so their columns line up under these
            // headings.
            string alarmcondition = "报警阈值";
            if (!Program.ischinese)
                alarmcondition = "Alarm Condition";
            table.AddCell(CreateCellhavebottom(alarmcondition, font));
            string alarmdelay = "报警延迟";
            if (!Program.ischinese)
                alarmdelay = "Alarm Delay";
            table.AddCell(CreateCellhavebottom(alarmdelay, font));
            string alarmfirsttime = "起始时间";
            if (!Program.ischinese)
                alarmfirsttime = "First Point Time";
            table.AddCell(CreateCellhavebottom(alarmfirsttime, font,2));
            string violationtime = "超限时间";
            if (!Program.ischinese)
                violationtime = "Time of Violations";
            table.AddCell(CreateCellhavebottom(violationtime, font));
            string violationcount = "超限次数";
            if (!Program.ischinese)
                violationcount = "No. of Violations";
            table.AddCell(CreateCellhavebottom(violationcount, font));
            string status = "状态";
            if (!Program.ischinese)
                status = "Status";
            table.AddCell(CreateCellhavebottom(status, font));
            doc.Add(table);

            table = new PdfPTable(7) { WidthPercentage = 100 };
            string over = "高于";
            if (!Program.ischinese)
                over = "Over";
            // The high-limit row shows the channel-one upper limit with its unit, e.g. H(Over)8°C
            // if td1sx is 8 and the unit is °C.
            table.AddCell(CreateCell("H(" + over + ")" + model.sysinfo.td1sx + model.sysinfo.gettd1dw(), font));
            table.AddCell(CreateCell($"{model.sysinfo.alarmystime}s", font));
            // ?? "" turns a missing statistic into an empty cell, since the Phrase would otherwise
            // get a null string. The same guard wraps the result of Util.ConvertSeconds.
            table.AddCell(CreateCell(mtjfx.m.h_firstpointtime1 ?? "", font, 2));
            table.AddCell(CreateCell(Util.ConvertSeconds(mtjfx.m.h_timeofviolation1) ?? "", font));
            table.AddCell(CreateCell($"{mtjfx.m.h_timesofviolation1}", font));
            table.AddCell(CreateCell(mtjfx.m.h_status1 ?? "", font));
            doc.Add(table);

            table = new PdfPTable(7) { WidthPercentage = 100 };
            string ideal = "理想区间";
            if (!Program.ischinese)
                ideal = "Ideal";
            // The ideal row has no limit value in its label. It takes the same delay, and its
            // statistic fields carry the i_ prefix.
            table.AddCell(CreateCell(ideal, font));
            table.AddCell(CreateCell($"{model.sysinfo.alarmystime}s", font));
            table.AddCell(CreateCell(mtjfx.m.i_firstpointtime1 ?? "", font, 2));
            table.AddCell(CreateCell(Util.ConvertSeconds(mtjfx.m.i_timeofviolation1) ?? "", font));
            table.AddCell(CreateCell($"{mtjfx.m.i_timesofviolation1}", font));
            table.AddCell(CreateCell(mtjfx.m.i_status1 ?? "", font));
            doc.Add(table);

            table = new PdfPTable(7) { WidthPercentage = 100 };
            string below = "低于";
            if (!Program.ischinese)
                below = "Below";
            // The low-limit row shows the channel-one lower limit and unit with the l_ statistic
            // fields.
            table.AddCell(CreateCell("L(" + below + ")" + model.sysinfo.td1xx + model.sysinfo.gettd1dw(), font));
            table.AddCell(CreateCell($"{model.sysinfo.alarmystime}s", font));
            table.AddCell(CreateCell(mtjfx.m.l_firstpointtime1 ?? "", font, 2));
            table.AddCell(CreateCell(Util.ConvertSeconds(mtjfx.m.l_timeofviolation1) ?? "", font));
            table.AddCell(CreateCell($"{mtjfx.m.l_timesofviolation1}", font));
            table.AddCell(CreateCell(mtjfx.m.l_status1 ?? "", font));
            doc.Add(table);



            // With two channels, three more rows repeat the high, ideal and low layout using
            // channel-two limits, unit and statistics.
            if (model.sysinfo.gettdcount() > 1)
            {
                table = new PdfPTable(7) { WidthPercentage = 100 };
                string over2 = "高于";
                if (!Program.ischinese)
                    over2 = "Over";
                table.AddCell(CreateCell("H(" + over2 + ")" + model.sysinfo.td2sx + model.sysinfo.gettd2dw(), font));
                table.AddCell(CreateCell($"{model.sysinfo.alarmystime}s", font));
                table.AddCell(CreateCell(mtjfx.m.h_firstpointtime2 ?? "", font, 2));
                table.AddCell(CreateCell(Util.ConvertSeconds(mtjfx.m.h_timeofviolation2) ?? "", font));
                table.AddCell(CreateCell($"{mtjfx.m.h_timesofviolation2}", font));
                table.AddCell(CreateCell(mtjfx.m.h_status2 ?? "", font));
                doc.Add(table);

                table = new PdfPTable(7) { WidthPercentage = 100 };
                string ideal2 = "理想区间";
                if (!Program.ischinese)
                    ideal2 = "Ideal";
                table.AddCell(CreateCell(ideal2, font));
                table.AddCell(CreateCell($"{model.sysinfo.alarmystime}s", font));
                table.AddCell(CreateCell(mtjfx.m.i_firstpointtime2 ?? "", font, 2));
                table.AddCell(CreateCell(Util.ConvertSeconds(mtjfx.m.i_timeofviolation2) ?? "", font));
                table.AddCell(CreateCell($"{mtjfx.m.i_timesofviolation2}", font));
                table.AddCell(CreateCell(mtjfx.m.i_status2 ?? "", font));
                doc.Add(table);

                table = new PdfPTable(7) { WidthPercentage = 100 };
                string below2 = "低于";
                if (!Program.ischinese)
                    below2 = "Below";
                table.AddCell(CreateCell("L(" + below2 + ")" + model.sysinfo.td2xx + model.sysinfo.gettd2dw(), font));
                table.AddCell(CreateCell($"{model.sysinfo.alarmystime}s", font));
                table.AddCell(CreateCell(mtjfx.m.l_firstpointtime2 ?? "", font, 2));
                table.AddCell(CreateCell(Util.ConvertSeconds(mtjfx.m.l_timeofviolation2) ?? "", font));
                table.AddCell(CreateCell($"{mtjfx.m.l_timesofviolation2}", font));
                table.AddCell(CreateCell(mtjfx.m.l_status2 ?? "", font));
                doc.Add(table);




            }






            // 曲线图区域
            float pageWidth = doc.PageSize.Width;
            // Usable width between the margins. A4 is 595pt wide, so with margins of 36pt each
            // this is 523pt.
            float chartWidth = pageWidth - doc.LeftMargin - doc.RightMargin;
            Image chartImg = Image.GetInstance(System.Windows.Forms.Application.StartupPath + "\\cure.jpg");
            // ScaleToFit keeps the aspect ratio, and passing the height times the same factor
            // makes the width the binding limit. For example, a 1046×400 image gets a factor of
            // 0.5 and is drawn at 523×200.
            float scale = chartWidth / chartImg.Width;
            chartImg.ScaleToFit(chartWidth, chartImg.Height * scale);
            chartImg.Alignment = Element.ALIGN_CENTER;
            doc.Add(chartImg);
        }

        /// <summary>
        /// Adds one header cell to a data page's header table. It is called six times so that one
        /// label sits above each of the six reading columns.
        /// </summary>
        private void AddHeader(PdfPTable table)
        {
            // The single-channel label has separate date and time words because each reading shows
            // both. Its English form comes from replacing those two words.
            string header = "   日期  时间  ℃ ";
            if (!Program.ischinese)
            {
                header = header.Replace("日期", "Date").Replace("时间", "Time");
            }
            if (model.sysinfo.gettdcount() > 1)
            {
                // The two-channel label replaces the one-channel text completely. It has a single
                // time word, because that column shows either a date or a time, plus °C and %RH
                // headings.
                header = "   时间    ℃  %RH";
                if (!Program.ischinese)
                {
                    header = header.Replace("时间", "Date/Time");
                }
            }
            PdfPCell cell = new PdfPCell(new Phrase(header, ChFont8));
            table.AddCell(cell);
        }

        /// <summary>
        /// Renders one two-channel reading as a borderless three-cell row with widths 40:30:30 for
        /// time, channel one and channel two. Each value uses its own font, so the two channels can
        /// be coloured independently.
        /// </summary>
        private void AddData2(PdfPTable table, mdata2 m)
        {
            PdfPTable innerTable = new PdfPTable(3);
            innerTable.SetWidths(new float[] { 40, 30, 30 });
            innerTable.WidthPercentage = 100;
            innerTable.DefaultCell.Border = 0;
            // Zero top and bottom padding keeps each nested row tight, so 67 rows per column fit
            // on one page.
            int height = 0;
            PdfPCell cell1 = new PdfPCell(new Phrase(m.t, ChFont7black));
            cell1.Border = 0;
            cell1.PaddingTop = height;
            cell1.PaddingBottom = height;
            PdfPCell cell2 = new PdfPCell(new Phrase(m.v1, m.f1));
            cell2.Border = 0;
            cell2.PaddingTop = height;
            cell2.PaddingBottom = height;
            PdfPCell cell3 = new PdfPCell(new Phrase(m.v2, m.f2));
            cell3.Border = 0;
            cell3.PaddingTop = height;
            cell3.PaddingBottom = height;
            innerTable.AddCell(cell1);
            innerTable.AddCell(cell2);
            innerTable.AddCell(cell3);
            table.AddCell(innerTable);
        }

        /// <summary>
        /// Fills the one-channel data pages. Each page gets a header row, then up to 342 readings
        /// split into six columns of 57, each reading showing date, time and value in one cell.
        /// </summary>
        private void AddDataTable1(Document doc, iTextSharp.text.Font font)
        {
            // 创建数据表格

            float lowValue = Util.o2f(model.sysinfo.td1xx);
            // Both limits are read once. A reading strictly above the upper limit or strictly
            // below the lower one is drawn red, while a value equal to a limit stays black.
            float highValue = Util.o2f(model.sysinfo.td1sx);

            // Runs once per data page using the final count from Generate. Each iteration starts a
            // fresh page, so the header table is repeated on every page.
            for (int i = 0; i < ycount; i++)
            {
                doc.NewPage();
                PdfPTable tableHead = new PdfPTable(6) { WidthPercentage = 100 };
                tableHead.WidthPercentage = 100;
                for (int j = 0; j < 6; j++)
                {
                    AddHeader(tableHead);
                }
                doc.Add(tableHead);

                List<mdata1> v = new List<mdata1>();
                mdata1 m = null;
                // With 342 or fewer readings, all of them go on the single page. Otherwise the
                // page takes its own slice of the list.
                if (datacount>342)
                {
                    if(i==ycount-1)
                    {
                        Console.Write("");
                    }
                    // Slice i starts at i*342 and holds at most 342 readings. With 1000 readings
                    // the three pages get 342, 342 and 316.
                    List<M_Record> pagedata = model.data.GetRange(i * 342, datacount - i * 342 > 342 ? 342 : datacount - i * 342);
                    foreach (M_Record dataRow in pagedata)
                    {
                        m = new mdata1
                        {
                            t = $"{dataRow.sj:yy/MM/dd HH:mm:ss} {dataRow.td1vstr}",
                        };
                        if (dataRow.td1v > highValue || dataRow.td1v < lowValue)
                            m.f = ChFont7red;
                        else
                            m.f = ChFont7black;
                        v.Add(m);
                    }
                }
                else
                {
                    foreach (M_Record dataRow in model.data)
                    {
                        m = new mdata1
                        {
                            t = $"{dataRow.sj:yy/MM/dd HH:mm:ss} {dataRow.td1vstr}",
                        };
                        if (dataRow.td1v > highValue || dataRow.td1v < lowValue)
                            m.f = ChFont7red;
                        else
                            m.f = ChFont7black;
                        v.Add(m);
                    }
                }
                // Below, column k takes readings k*57 to k*57+56 of this page, so the readings run
                // down the first column before moving to the next.
                int total = v.Count;
                // 每页分6列显示数据
                int RowsPerColumn = 57; // 每列行数
                                        // 将数据按列分组：每列存放 RowsPerColumn 行
                List<List<mdata1>> columns = new List<List<mdata1>>();
                // For the 316-reading page, columns 0 to 4 are full with 285 readings, column 5
                // gets the last 31 readings, and the remaining 26 rows become nulls.
                for (int col = 0; col < 6; col++)
                {
                    List<mdata1> column = new List<mdata1>();
                    // When start is past the last reading, end is smaller than start, so the loop
                    // adds nothing and the column becomes all padding.
                    int start = col * RowsPerColumn;
                    int end = Math.Min(start + RowsPerColumn, total);
                    for (int row = start; row < end; row++)
                    {
                        column.Add(v[row]);
                    }
                    // 如果不足 RowsPerColumn 行，则补空行
                    while (column.Count < RowsPerColumn)
                    {
                        column.Add(null);
                    }
                    columns.Add(column);
                }

                // 为每一列数据创建一个子表格（6个）
                // 注意：这里每个子表格的宽度将由外层表格统一设置
                PdfPTable[] colTables = new PdfPTable[6];
                // Each column becomes a one-column table. Padding rows become empty cells so every
                // column has the same height.
                for (int col = 0; col < 6; col++)
                {
                    colTables[col] = new PdfPTable(1);
                    colTables[col].WidthPercentage = 100; // 子表格宽度自动适应外层表格列宽
                    colTables[col].DefaultCell.Border = 0; // 子表格内默认无边框
                    foreach (mdata1 m1 in columns[col])
                    {
                        // Null marks a padding slot and is drawn as an empty black cell.
                        if (m1 == null)
                            colTables[col].AddCell(CreateCell("", ChFont7black));
                        else
                            colTables[col].AddCell(CreateCell(m1.t, m1.f));
                    }
                }

                // 将这6个子表格放入一个外层表格中，实现分页并排显示
                PdfPTable outerTable = new PdfPTable(6);
                outerTable.WidthPercentage = 100;
                // 设置每列宽度相等
                outerTable.SetWidths(new float[] { 16f, 16f, 16f, 16f, 16f, 16f });
                // The six column tables sit side by side as cells of one outer row. Together with
                // the two border comments below, this draws a vertical line after every column and
                // one at the left edge.
                for (int col = 0; col < 6; col++)
                {
                    PdfPCell cell = new PdfPCell(colTables[col]);
                    cell.Border = Rectangle.RIGHT_BORDER; // 设置单元格右侧边框
                    if (col == 0)
                        cell.Border |= Rectangle.LEFT_BORDER; // 第一列加上左侧边框
                    outerTable.AddCell(cell);
                }

                // Only the outer table is added to the document. The column tables reach the page
                // as its cells.
                doc.Add(outerTable);
            }




        }

        /// <summary>
        /// Fills the two-channel data pages. Each page gets a header row, then up to 402 readings
        /// split into six columns of 67, using AddData2's three-cell rows.
        /// </summary>
        private void AddDataTable2(Document doc, iTextSharp.text.Font font)
        {
            // 创建数据表格
            for (int i = 0; i < ycount; i++)
            {
                // Every page begins on a new page with six header cells, just as in the
                // one-channel layout.
                doc.NewPage();
                PdfPTable tableHead = new PdfPTable(6) { WidthPercentage = 100 };
                tableHead.WidthPercentage = 100;
                for (int j = 0; j < 6; j++)
                {
                    AddHeader(tableHead);
                }
                doc.Add(tableHead);

                // The limits are re-read on each page. As in the one-channel case, values strictly
                // outside their limits are drawn red, and each channel is checked on its own.
                List<mdata2> v = new List<mdata2>();
                mdata2 m = null;
                float td1lowValue = Util.o2f(model.sysinfo.td1xx);
                float td1highValue = Util.o2f(model.sysinfo.td1sx);
                float td2lowValue = Util.o2f(model.sysinfo.td2xx);
                float td2highValue = Util.o2f(model.sysinfo.td2sx);
                // t holds the date of the previous reading. It is declared inside the page loop,
                // so it resets on each page and the first row of every page shows a date.
                string t = "", v1 = "";
                if (datacount>402)
                {
                    if (i == ycount - 1)
                    {
                        Console.Write("");
                    }
                    // Slice i starts at i*402 and holds at most 402 readings.
                    List<M_Record> pagedata = model.data.GetRange(i * 402, datacount - i * 402 > 402 ? 402 : datacount - i * 402);
                    foreach (M_Record d in pagedata)
                    {
                        m = new mdata2
                        {
                            v1 = d.td1vstr,
                            v2 = d.td2vstr
                        };
                        if (d.td1v > td1highValue || d.td1v < td1lowValue)
                            m.f1 = ChFont7red;
                        else
                            m.f1 = ChFont7black;
                        if (d.td2v > td2highValue || d.td2v < td2lowValue)
                            m.f2 = ChFont7red;
                        else
                            m.f2 = ChFont7black;
                        // Date-compression rule: a reading on the same date as the one before
                        // shows only its time. A reading on a new date, including the first on the
                        // page, shows only that date.
                        v1 = d.sj.ToString("yy/MM/dd");

                        // For readings at 23:59:50, 00:00:00 and 00:00:10 on the next day, the
                        // rows read 23:59:50, then the new date, then 00:00:10. The midnight row's
                        // time does not appear.
                        if (t == "")
                        {
                            t = v1;
                            m.t = t;
                        }
                        else
                        {
                            if (t == v1)
                            {
                                m.t = d.sj.ToString("HH:mm:ss");
                            }
                            else
                            {
                                t = v1;
                                m.t = t;
                            }
                        }


                        v.Add(m);
                    }
                }
                else
                {
                    // With 402 or fewer readings, the whole list is rendered on one page with the
                    // same colour and date rules as the paged branch.
                    foreach (M_Record d in model.data)
                    {
                        m = new mdata2
                        {
                            v1 = d.td1vstr,
                            v2 = d.td2vstr
                        };
                        if (d.td1v > td1highValue || d.td1v < td1lowValue)
                            m.f1 = ChFont7red;
                        else
                            m.f1 = ChFont7black;
                        if (d.td2v > td2highValue || d.td2v < td2lowValue)
                            m.f2 = ChFont7red;
                        else
                            m.f2 = ChFont7black;
                        v1 = d.sj.ToString("yy/MM/dd");

                        if (t == "")
                        {
                            t = v1;
                            m.t = t;
                        }
                        else
                        {
                            if (t == v1)
                            {
                                m.t = d.sj.ToString("HH:mm:ss");
                            }
                            else
                            {
                                t = v1;
                                m.t = t;
                            }
                        }


                        v.Add(m);
                    }
                }
               


                // 确定总数据行数
                int total = v.Count;

                // 每页分6列显示数据
                int RowsPerColumn = 67; // 每列行数
                // 将数据按列分组：每列存放 RowsPerColumn 行
                List<List<mdata2>> columns = new List<List<mdata2>>();
                // Column k holds readings k*67 to k*67+66 of this page and is padded with nulls up
                // to 67 rows.
                for (int col = 0; col < 6; col++)
                {
                    List<mdata2> column = new List<mdata2>();
                    int start = col * RowsPerColumn;
                    int end = Math.Min(start + RowsPerColumn, total);
                    for (int row = start; row < end; row++)
                    {
                        column.Add(v[row]);
                    }
                    // 如果不足 RowsPerColumn 行，则补空行
                    while (column.Count < RowsPerColumn)
                    {
                        column.Add(null);
                    }
                    columns.Add(column);
                }

                // 为每一列数据创建一个子表格（6个）
                // 注意：这里每个子表格的宽度将由外层表格统一设置
                PdfPTable[] colTables = new PdfPTable[6];
                for (int col = 0; col < 6; col++)
                {
                    colTables[col] = new PdfPTable(1);
                    colTables[col].WidthPercentage = 100; // 子表格宽度自动适应外层表格列宽
                    colTables[col].DefaultCell.Border = 0; // 子表格内默认无边框
                    foreach (mdata2 m1 in columns[col])
                    {
                        // Padding rows get a single empty cell, while readings get a nested
                        // three-cell table.
                        if (m1 == null)
                            colTables[col].AddCell(CreateCell("", ChFont7black));
                        else
                            AddData2(colTables[col], m1);
                    }
                }

                // 将这6个子表格放入一个外层表格中，实现分页并排显示
                PdfPTable outerTable = new PdfPTable(6);
                outerTable.WidthPercentage = 100;
                // 设置每列宽度相等
                outerTable.SetWidths(new float[] { 16f, 16f, 16f, 16f, 16f, 16f });
                // Same side-by-side assembly and column rules as the one-channel layout.
                for (int col = 0; col < 6; col++)
                {
                    PdfPCell cell = new PdfPCell(colTables[col]);
                    cell.Border = Rectangle.RIGHT_BORDER; // 设置单元格右侧边框
                    if (col == 0)
                        cell.Border |= Rectangle.LEFT_BORDER; // 第一列加上左侧边框
                    outerTable.AddCell(cell);
                }

                doc.Add(outerTable);
            }




        }

        /// <summary>
        /// Adds the signature table: a five-column heading and label row, then one row per DataRow.
        /// Each label comes from Language.GetMessage with a key and a Chinese fallback argument.
        /// </summary>
        private void AddDataQianzhu(Document doc, iTextSharp.text.Font boldFont, iTextSharp.text.Font font)
        {
            PdfPTable dataQianzhuTable = new PdfPTable(5) { WidthPercentage = 100 };
            string title = Language.GetMessage("dataqianzhu", "数字签名");
            dataQianzhuTable.WidthPercentage = 100;
            PdfPCell cell1= CreateCellHead1(title, boldFont, 5);
            cell1.PaddingTop = 5;
            cell1.PaddingBottom = 5;
            dataQianzhuTable.AddCell(cell1);
            dataQianzhuTable.AddCell(CreateCell(Language.GetMessage("id", "序号"), font));
            dataQianzhuTable.AddCell(CreateCell(Language.GetMessage("username", "用户名"), font));
            dataQianzhuTable.AddCell(CreateCell(Language.GetMessage("truthname", "真实姓名"), font));
            dataQianzhuTable.AddCell(CreateCell(Language.GetMessage("qianzhu", "签注"), font));
            dataQianzhuTable.AddCell(CreateCell(Language.GetMessage("qianzhusj", "签名时间"), font));
            // Row values are written through string interpolation, so DBNull and null both become
            // empty text.
            if (dataqianzhu != null && dataqianzhu.Rows.Count > 0)
            {
                int i = 1;
                foreach (DataRow row in dataqianzhu.Rows)
                {
                    // The first column is a running number starting at 1, not a value read from
                    // the row.
                    dataQianzhuTable.AddCell(CreateCell($"{i++}", font));
                    dataQianzhuTable.AddCell(CreateCell($"{row["qm1"]}", font));
                    dataQianzhuTable.AddCell(CreateCell($"{row["qm2"]}", font));
                    dataQianzhuTable.AddCell(CreateCell($"{row["qm3"]}", font));
                    dataQianzhuTable.AddCell(CreateCell($"{row["qm4"]}", font));
                }
            }
            doc.Add(dataQianzhuTable);
        }

        /// <summary>
        /// Adds the audit table: time, user, operation, and a detail column that spans the last two
        /// of its five columns.
        /// </summary>
        private void AddLog(Document doc,iTextSharp.text.Font boldFont, iTextSharp.text.Font font)
        {
            PdfPTable LogTable = new PdfPTable(5) { WidthPercentage = 100 };
            string title = Language.GetMessage("shenji", "审计");
            LogTable.WidthPercentage = 100;
            PdfPCell cell1 = CreateCellHead1(title, boldFont, 5);
            cell1.PaddingTop = 5;
            cell1.PaddingBottom = 5;
            LogTable.AddCell(cell1);
            LogTable.AddCell(CreateCell(Language.GetMessage("sj", "时间"), font));
            LogTable.AddCell(CreateCell(Language.GetMessage("username", "用户名"), font));
            LogTable.AddCell(CreateCell(Language.GetMessage("caozuo", "操作"), font));
            // The detail label spans two columns, so this label row uses 1+1+1+2 = 5 columns and
            // fills one full row.
            LogTable.AddCell(CreateCell(Language.GetMessage("detail", "详情"), font,2));

            // Each log row gives sj, user and option one column each, and detail two columns,
            // keeping every row at five cells wide.
            if (log != null && log.Rows.Count > 0)
            {
                foreach (DataRow row in log.Rows)
                {
                    LogTable.AddCell(CreateCell($"{row["sj"]}", font));
                    LogTable.AddCell(CreateCell($"{row["user"]}", font));
                    LogTable.AddCell(CreateCell($"{row["option"]}", font));
                    LogTable.AddCell(CreateCell($"{row["detail"]}", font, 2));
                }
            }
            doc.Add(LogTable);
        }

        /// <summary>
        /// Section heading cell: no border, 3pt padding, light gray background, left aligned.
        /// Colspan usually matches the table width so the heading covers a full row.
        /// </summary>
        private PdfPCell CreateCellHead1(string text, iTextSharp.text.Font font,int colspan= 1)
        {
            PdfPCell cell = new PdfPCell(new Phrase(text, font)) { Colspan = colspan };
            cell.Border = 0;
            cell.Padding = 3;

            cell.BackgroundColor = BaseColor.LightGray; // 背景色
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            return cell;
        }
        /// <summary>
        /// The default cell used for nearly every label and value: no border, 3pt padding, left
        /// aligned, and colspan 1 unless a wider span is passed.
        /// </summary>
        private PdfPCell CreateCell(string text, iTextSharp.text.Font font, int colspan = 1)
        {
            PdfPCell cell = new PdfPCell(new Phrase(text, font)) { Colspan = colspan };
            cell.Border = 0;
            cell.Padding = 3;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            return cell;
        }

        /// <summary>
        /// A cell whose only border is a 2pt bottom rule, with 5pt padding. The alarm headings use
        /// it, and an empty one draws the line under the title.
        /// </summary>
        private PdfPCell CreateCellhavebottom(string text, iTextSharp.text.Font font, int colspan = 1)
        {
            PdfPCell cell = new PdfPCell(new Phrase(text, font)) { Colspan = colspan };
            cell.Border = Rectangle.BOTTOM_BORDER;
            cell.Padding = 5;
            cell.BorderWidth = 2;
            cell.HorizontalAlignment = Element.ALIGN_LEFT;
            return cell;
        }

        /// <summary>
        /// A cell with a full box border, a 240,240,240 gray background and 5pt padding, which is
        /// lighter than BaseColor.LightGray.
        /// </summary>
        private PdfPCell CreateHeaderCell(string text, iTextSharp.text.Font font)
        {
            PdfPCell cell = new PdfPCell(new Phrase(text, font));
            cell.BackgroundColor = new BaseColor(240, 240, 240);
            cell.Border = Rectangle.BOX;
            cell.Padding = 5;
            return cell;
        }
    }
}
