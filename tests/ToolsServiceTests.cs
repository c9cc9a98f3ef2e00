/*
 * Tests ToolsService against the back end whose URL comes from the BackEndFixture of the "BackEnd"
 * collection. There is one test for each area: region lookups, creating and checking an auth code,
 * and file upload. Each test reads the returned Response wrapper through HasError and FetchData.
 */
using CyviTec.Model;
using CyviTec.Service;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace Enterprise.Tests
{
    [Collection("BackEnd")]
    public class ToolsServiceTests
    {
        readonly ToolsService tools;
        readonly string url;

        public ToolsServiceTests(BackEndFixture backEnd)
        {
            url = backEnd.Url;
            tools = new ToolsService(url);
        }

        [Fact]
        public async Task Regions_under_a_parent_and_by_id()
        {
            var children = await tools.GetLocations(1, 1);
            Assert.False(children.HasError);
            // The two-argument overload returns a list, and Assert.Equal compares it in order, so
            // the back end must return these children in this sequence.
            Assert.Equal(new[] { "تهران", "اصفهان" }, children.FetchData.ConvertAll(l => l.Name));

            // A parent with no matching children is not an error. It gives a single placeholder
            // item rather than an empty list.
            var none = await tools.GetLocations(2, 5);
            Assert.False(none.HasError);
            Assert.Equal("پیدا نشد", Assert.Single(none.FetchData).Name);

            var one = await tools.GetLocations(4);
            Assert.False(one.HasError);
            Assert.Equal("شمیرانات", one.FetchData.Name);
            Assert.Equal(2, one.FetchData.Parent);

            // An unknown id sets HasError, yet FetchData still carries the same placeholder name.
            var unknown = await tools.GetLocations(999);
            Assert.True(unknown.HasError);
            Assert.Equal("پیدا نشد", unknown.FetchData.Name);
        }

        [Fact]
        public async Task Auth_code_is_created_then_checked()
        {
            // The created code reaches the test only through console output, so Console.Out is
            // redirected here. The finally block restores it even when the call throws.
            var console = Console.Out;
            var printed = new StringWriter();
            Console.SetOut(printed);
            Response<LegacyResponseT<AuthCode>> created;
            try { created = await tools.CreateAuthCode(new AuthCode { MobilePhone = "09121234567", AppID = "test" }); }
            finally { Console.SetOut(console); }
            Assert.False(created.HasError);
            Assert.Equal(0, created.FetchData.status);
            var code = created.FetchData.message;
            Assert.Null(code.Code);
            // Takes the fifth space-separated word of the printed line as the code. This depends
            // on the exact wording of that console message.
            code.Code = printed.ToString().Trim().Split(' ')[4];

            var right = await tools.CheckAuthCode(code);
            Assert.Equal(0, right.FetchData.status);
            // Picks a value that is always different from the real code: if the real code is
            // 11111, it tries 22222.
            code.Code = code.Code == "11111" ? "22222" : "11111";
            var wrong = await tools.CheckAuthCode(code);
            Assert.NotEqual(0, wrong.FetchData.status);
        }

        [Fact]
        public async Task File_is_uploaded()
        {
            var content = new MultipartFormDataContent();
            content.Add(new ByteArrayContent(new byte[] { 0, 1, 2, 255 }), "file", "logo.png");
            var result = await tools.UploadFileTo(content);
            Assert.False(result.HasError);
            Assert.EndsWith("_logo.png", result.FetchData);
            // The stored file name ends in "_logo.png" and lives under the temp folder
            // "BackEnd-uploads". Reading it back proves the bytes arrived unchanged.
            Assert.Equal(new byte[] { 0, 1, 2, 255 }, File.ReadAllBytes(Path.Combine(Path.GetTempPath(), "BackEnd-uploads", result.FetchData)));
        }
    }
}
