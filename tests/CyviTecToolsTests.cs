/*
 * Checks helper and model types with plain assertions and no shared state: base conversions on
 * decimal strings, enum lists and descriptions, legacy JSON responses, model copying and
 * serialisation, and the text form of a download-center view. Each fact builds its own inputs, so
 * the facts can run in any order.
 */
using CyviTec.Helper;
using CyviTec.Model;
using CyviTec.Tools;
using System;
using ValmeDor.Shared;
using Xunit;

namespace Enterprise.Tests
{
    public class CyviTecToolsTests
    {
        [Fact]
        public void Bases_convert_both_ways()
        {
            // Worked values: 6 is 4+2, giving "110"; 10 is 8+2, giving octal "12"; 26 is 16+10,
            // giving hex "1A" with an upper-case digit.
            Assert.Equal("110", BasesTools.DectoBin("6"));
            Assert.Equal("12", BasesTools.DectoOct("10"));
            Assert.Equal("1A", BasesTools.DectoHex("26"));
            Assert.Equal("6", BasesTools.BintoDec("110"));
            Assert.Equal("10", BasesTools.OcttoDec("12"));
            Assert.Equal("26", BasesTools.HextoDec("1A"));
            // Zero converts to an empty string, not "0", so a caller that displays the result has
            // to handle that case.
            Assert.Equal("", BasesTools.DectoBin("0"));
        }

        [Fact]
        public void Lists_and_descriptions()
        {
            // Each entry carries the enum description as Key. Here the list index equals the enum
            // value, which is why index 6 holds ShortValue 6.
            var statuses = KeyValue.GetEnumKeyValue<EMoadianStatus>();
            Assert.Equal("نامشخص", statuses[0].Key);
            Assert.Equal("در حال بررسی", statuses[6].Key);
            Assert.Equal((short)6, statuses[6].ShortValue);
            Assert.Equal(2, KeyValue.GetEnumIntKeyValue<EClientType>()[2].IntValue);
            Assert.Equal((short)3, KeyValue.GetEnumShortKeyValue<EConnectedType>()[3].ShortValue);
            Assert.Equal("حقوقی", ComboBoxUtils.GetSexList()[2].Title);
            // Codes in this list are one greater than the index, so the third entry has Code 3.
            Assert.Equal(3, ComboBoxUtils.GetProductMovjodiList()[2].Code);
            var units = Unit.Init();
            Assert.Equal(23, units.Count);
            Assert.Equal(1, units[0].ID);
            Assert.Equal("لیتر", units[22].PersianName);
            Assert.Equal("کارپوشه آزمایشی", EnumHelper.GetEnumDescription(EClientType.Sandbox));
            Assert.Equal("کلید خصوصی", EnumHelper.GetEnumDescription<EConnectedType>(2));
            Assert.Equal("GET", EnumHelper.GetEnumDescription(RESTType.GET));
        }

        [Fact]
        public void Legacy_response_conversions()
        {
            var legacy = LegacyResponse.ConvertToResponse("{\"status\":3,\"message\":\"خطا\"}");
            Assert.Equal(3, legacy.status);
            Assert.Equal("خطا", legacy.message);
            Assert.Equal("{\"status\":3,\"message\":\"خطا\"}", legacy.ConvertToJsonString());
            // The text form puts the status on the first line and the message on the third, joined
            // with "\n" rather than Environment.NewLine.
            Assert.Equal("کد وضعیت status=3\nپیغام message:\nخطا", legacy.ConvertToString());
            Assert.Equal(0, LegacyResponse.ConvertToResponse("{}").status);
            Assert.Throws<NullReferenceException>(() => new LegacyResponse().ConvertToString());
        }

        [Fact]
        public void Model_copies_and_extensions()
        {
            var social = new Social { Instagram = "insta", Site = "site" };
            // ToJson writes short key names in a fixed order and keeps null members, so all 13
            // keys appear even though only two properties are set.
            Assert.Equal("{\"fb\":null,\"ins\":\"insta\",\"tw\":null,\"go\":null,\"yt\":null,\"pin\":null,\"bl\":null,\"site\":\"site\",\"lk\":null,\"ap\":null,\"tg\":null,\"wa\":null,\"lp\":null}", social.ToJson());
            Assert.Equal("insta", social.Clone<Social>().Instagram);
            var copy = new Social();
            copy.Copy(social);
            Assert.Equal("site", copy.Site);
            // The source is an anonymous type, so Copy has to match members by name rather than by
            // type.
            copy.Copy(new { FaceBook = "", Instagram = "", Twitter = "", Google = "", YouTube = "", Pinterest = "", Blog = "", Site = "other", LinkedIn = "", Aparat = "", Telegram = "", WhatsApp = "", LandingPage = "" });
            Assert.Equal("other", copy.Site);
            var deep = social.DeepCopy();
            Assert.NotSame(social, deep);
            Assert.Equal("insta", deep.Instagram);
            Assert.True(new[] { 1, 2, 3 }.find(2));
            Assert.False(new[] { 1, 2, 3 }.find(4));
            Assert.Equal(512, new PushSession().GetMaxLength("PushToken1"));
            Assert.Equal(-1, new PushSession().GetMaxLength("IsOnline"));
            // Called on a null PushSession, GetMaxLength returns -1 instead of throwing, the same
            // value as for a property with no length limit.
            Assert.Equal(-1, ((PushSession)null).GetMaxLength("AppName"));
        }

        [Fact]
        public void Download_center_view_text()
        {
            var view = new DownloadCenterView { ID = 7, Name = "ValmeDor", Version = "2.1", Link1 = "http://x/1", Enabled = true };
            // ToString writes one "Name:value" line per listed property using Environment.NewLine,
            // with unset strings empty and Category as 0. Enabled is not among the lines.
            Assert.Equal("ID:7\r\nName:ValmeDor\r\nCategory:0\r\nVersion:2.1\r\nSerial:\r\nLink1:http://x/1\r\nLink2:\r\nLink3:\r\nDes:\r\nTitleCategory:\r\nAppName:\r\n".Replace("\r\n", Environment.NewLine), view.ToString());
        }
    }
}
