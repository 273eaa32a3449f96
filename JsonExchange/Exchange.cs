using System.IO;
using System.Text.Json;

namespace JsonExchange
{
    /// <summary>
    /// A command read from the exchange folder; its port picks what the program does.
    /// </summary>
    public class commandBucket
    {
        public int port { get; set; }
    }

    public static class Exchange
    {
        public static commandBucket ReadCommandFromJSON(string path)
        {
            return JsonSerializer.Deserialize<commandBucket>(File.ReadAllText(path));
        }
    }
}
