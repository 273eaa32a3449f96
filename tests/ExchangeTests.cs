using System.IO;
using JsonExchange;
using Xunit;

namespace JsonExchange.Tests
{
    public class ExchangeTests
    {
        [Fact]
        public void ReadCommandFromJSON_ReadsPort()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "{\"port\":1}");

            commandBucket bucket = Exchange.ReadCommandFromJSON(path);

            File.Delete(path);
            Assert.Equal(1, bucket.port);
        }
    }
}
