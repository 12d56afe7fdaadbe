using System.IO;
using BellaTor;
using Xunit;

namespace FlashLog.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void StartFolderHasConfigAndNativeSqlite()
        {
            Assert.True(File.Exists(Program.chineselanguagefilename), Program.chineselanguagefilename);
            Sqlite.makedb();
            Assert.Equal("", Sqlite.getconfig("nosuchkey"));
        }
    }
}
