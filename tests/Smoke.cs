using System.Configuration;
using Xunit;

namespace Backend.Tests
{
    public class Smoke
    {
        [Fact]
        public void Config()
        {
            Assert.Equal("1", ConfigurationManager.AppSettings["AppId"]);
        }
    }
}
