/*
 * Calls helper classes directly to check their rules: an INI store that edits one key in place,
 * byte and number conversions, an RSA round trip, and values derived on the record and settings
 * models. Each test builds its own inputs. The last test sets the global Program.ischinese, so its
 * label assertions assume Chinese text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    public class RulesTests
    {
        [Fact]
        public void IniWritesKeepOtherSectionsAndKeys()
        {
            // The GUID folder does not exist yet, so the first read expects an empty string for a
            // missing key, and the later writes must create both the folder and the file before
            // ReadAllLines can succeed.
            string path = Path.Combine(Path.GetTempPath(), "flashlog_ini_" + Guid.NewGuid() + "/a.ini");
            Ini ini = new Ini(path);
            Assert.Equal("", ini.ReadValue("s", "k"));
            ini.Write("s", "k", "1");
            ini.Write("t", "k", "2");
            ini.Write("s", "j", "3");
            // Rewriting s/k after other keys were added updates it in place: the final file keeps
            // k before j inside [s], and [t] stays after [s].
            ini.Write("s", "k", "4");
            Assert.Equal("4", ini.ReadValue("s", "k"));
            Assert.Equal("3", ini.ReadValue("s", "j"));
            Assert.Equal("2", ini.ReadValue("t", "k"));
            Assert.Equal(new[] { "[s]", "k=4", "j=3", "[t]", "k=2" }, File.ReadAllLines(path));
        }

        [Fact]
        public void ByteConversionsFollowTheProtocolOrder()
        {
            // Serial number little-endian in result[2..5]: Protocol passes result[5] first.
            Assert.Equal(0x01020304, Util.byte4toint(1, 2, 3, 4));
            // This two-byte overload takes the high byte first, but the array overload below takes
            // the low byte first: {0x34, 0x12} also gives 0x1234.
            Assert.Equal(0x1234, Util.byte2toint(0x12, 0x34));
            Assert.Equal(0x1234, Util.byte2toint(new byte[] { 0x34, 0x12 }));
            // -50 is split into its low and high bytes and rebuilt as -5.0, so byte2tofloat(low,
            // high) reads a signed 16-bit value divided by ten; 0xFD, 0x00 gives 253 / 10 = 25.3.
            Assert.Equal(-5.0f, Util.byte2tofloat(Util.GetLowByte(-50), Util.GetHighByte(-50)));
            Assert.Equal(25.3f, Util.byte2tofloat(0xFD, 0x00));
            Assert.Equal("101", Util.ByteTo2jz(5));
            Assert.Equal("0A FF", Util.byteToHexStr(new byte[] { 10, 255 }, true));
            // 93784 s = 1·86400 + 2·3600 + 3·60 + 4.
            Assert.Equal("1d 2h 3m 4s", Util.ConvertSeconds(93784));
            // o2i and o2f return 0 when given DBNull or text that is not a number.
            Assert.Equal(0, Util.o2i(DBNull.Value));
            Assert.Equal(0f, Util.o2f("x"));
        }

        [Fact]
        public void RsaRoundTripsLongText()
        {
            // 700 non-ASCII characters make a long multibyte input, and the trailing "end" shows
            // that nothing is lost at the tail of the round trip.
            string text = new string('温', 700) + "end";
            Assert.Equal(text, Util.RsaDecrypt(Util.RsaEncrypt(text)));
        }

        [Fact]
        public void RecordAndSettingsDerivedValues()
        {
            // The labels asserted below (sensor error text, device type, start and stop modes) are
            // the Chinese ones, which depend on this global flag.
            Program.ischinese = true;
            var r = new M_Record { time = "2026-03-05 07:04:09", td1v = 21.25f, td2v = 1001f };
            Assert.Equal(new DateTime(2026, 3, 5, 7, 4, 9), r.sj);
            // Values are shown with one decimal, so 21.25 becomes "21.3".
            Assert.Equal("21.3", r.td1vstr);
            // 1001 is shown as the sensor error message, while -1000 on the next line still
            // formats as a number.
            Assert.Equal(Language.GetMessage("sensorerr", ""), r.td2vstr);
            Assert.Equal("-1000.0", new M_Record { td1v = -1000f }.td1vstr);

            var one = new M_SystemParam { devicetype = 0, wdunit = 1 };
            var two = new M_SystemParam
            {
                devicetype = 1,
                enmodel = new Dictionary<int, bool> { { 1, true }, { 2, false }, { 3, true } },
                stopmodel = new Dictionary<int, bool> { { 1, false }, { 2, true } }
            };
            // devicetype 0 gives one channel, and wdunit 1 labels it in ℉; devicetype 1 gives two
            // channels, and the unset unit shows ℃.
            Assert.Equal(1, one.gettdcount());
            Assert.Equal("℉", one.gettd1dw());
            Assert.Equal(2, two.gettdcount());
            Assert.Equal("℃", two.gettd1dw());
            Assert.Equal("温湿度记录仪", two.sblx);
            // enmodelstr joins the captions of the keys set to true (1 and 3) with a comma, and
            // stopmodelstr lists only key 2.
            Assert.Equal("按键启动,立即启动", two.enmodelstr);
            Assert.Equal("存满停止", two.stopmodelstr);
        }
    }
}
