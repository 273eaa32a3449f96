using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace JsonExchange
{
    /// <summary>
    /// A command read from the exchange folder; its port picks what the program does, and its
    /// items are what the picker lists.
    /// </summary>
    public class commandBucket
    {
        public int port { get; set; }

        public List<componentItem> Items { get; set; } = new List<componentItem>();
    }

    public class componentItem
    {
        public string Name { get; set; }

        public string Description { get; set; }
    }

    public static class Exchange
    {
        public static commandBucket ReadCommandFromJSON(string path)
        {
            return JsonSerializer.Deserialize<commandBucket>(File.ReadAllText(path));
        }

        public static void WriteCommandToJSON(string path, commandBucket bucket)
        {
            File.WriteAllText(path, JsonSerializer.Serialize(bucket));
        }
    }
}
