/*
 * Both tests exercise the Exchange methods against temporary files. The first writes literal JSON
 * and checks the parsed port and the items in their order. The second writes a bucket and reads it
 * back.
 */
using System.IO;
using JsonExchange;
using Xunit;

namespace JsonExchange.Tests
{
    public class ExchangeTests
    {
        [Fact]
        public void ReadCommandFromJSON_ReadsPortAndItems()
        {
            string path = Path.GetTempFileName();
            // The keys match the C# property names exactly because JsonSerializer matches names
            // case-sensitively by default.
            File.WriteAllText(path, "{\"port\":1,\"Items\":[{\"Name\":\"R1\",\"Description\":\"10k resistor\"},{\"Name\":\"C7\",\"Description\":\"100nF capacitor\"}]}");

            commandBucket bucket = Exchange.ReadCommandFromJSON(path);

            // Deleting before the assertions means a failing assertion doesn't leave the file
            // behind.
            File.Delete(path);
            Assert.Equal(1, bucket.port);
            Assert.Equal(2, bucket.Items.Count);
            Assert.Equal("R1", bucket.Items[0].Name);
            Assert.Equal("10k resistor", bucket.Items[0].Description);
            Assert.Equal("C7", bucket.Items[1].Name);
            Assert.Equal("100nF capacitor", bucket.Items[1].Description);
        }

        [Fact]
        public void WriteCommandToJSON_ReadsBackWithReadCommandFromJSON()
        {
            string path = Path.GetTempFileName();
            componentItem item = new componentItem { Name = "R1", Description = "10k resistor" };

            // `Items = { item }` adds to the list the property initializer already created rather
            // than replacing it.
            Exchange.WriteCommandToJSON(path, new commandBucket { port = 1, Items = { item } });
            commandBucket bucket = Exchange.ReadCommandFromJSON(path);

            File.Delete(path);
            Assert.Equal(1, bucket.port);
            // Assert.Single fails unless there is exactly one item, and it returns that item.
            Assert.Equal("R1", Assert.Single(bucket.Items).Name);
            Assert.Equal("10k resistor", bucket.Items[0].Description);
        }
    }
}
