/*
 * Entry point that starts a watcher on command.json and an idle background loop, then runs the WPF
 * application with MainWindow. When the watched file changes, the command is read and, for port 1,
 * a Component window is opened through the application's dispatcher, because watcher events arrive
 * on a thread-pool thread. Component then writes its choice to response.json, so the two files act
 * as request and response for whatever writes command.json.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Interop;
using System.IO;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Media;
using JsonExchange;
using System.Windows.Threading;
using System.Windows;

namespace WpfApp1
{
    public class Program
    {
        Dictionary<int, Window> windows = new Dictionary<int, Window>();

        public const int WM_SHOW_WINDOW = 0x8001;

        private static CancellationTokenSource cts;

        private static FileSystemWatcher jsonWatcher;
        private HwndSource hwndSource;

        public static bool FileLocked;
        [STAThread]
        public static void Main()
        {
            StartJSONWatcher();
            StartBackgroundWork();
            var app = new Application();
            var window = new MainWindow();
            app.Run(window);
            
        }
        /// <summary>
        /// As async void it is never awaited, so Main continues at once while the loop runs on the
        /// thread pool.
        /// </summary>
        public static async void StartBackgroundWork()
        {
            cts = new CancellationTokenSource();

            try
            {
                await Task.Run(() => BackgroundWork(cts.Token), cts.Token);
            }
            catch (OperationCanceledException)
            {

            }
        }
        public static void BackgroundWork(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // Checks for cancellation once per second, blocking a thread-pool thread while it
                // waits.
                Task.Delay(1000, cancellationToken).Wait();
            }
        }
        public static void OpenWindow<T>() where T : Window, new()
        {
            // WPF windows must be created and shown on the dispatcher thread; Invoke runs the code
            // there and blocks the caller until it finishes.
            Application.Current.Dispatcher.Invoke(() =>
            {
                T window = new T();
                window.Show();
            });
        }


        public static void StartJSONWatcher()
        {

            // Raises Changed only for command.json in the working folder, on size or last-write
            // changes; a single save can raise several events, and each one reads the file again.
            jsonWatcher = new FileSystemWatcher
            {
                Path = @"C:\Users\user\Desktop\Repository\component-database\Working_JSON_Folder\",
                Filter = "command.json",
                NotifyFilter = NotifyFilters.Size | NotifyFilters.LastWrite,
                EnableRaisingEvents = true
            };
            jsonWatcher.Changed += OnJsonFileChanged;
        }
        private static void OnJsonFileChanged(object sender, FileSystemEventArgs e)
        {
            FileLocked = false;
            // Runs on the watcher's thread-pool thread.
            CheckPorts(ReadJSONFile());
        }

        private static void OnJsonFileDeleted(object sender, FileSystemEventArgs e)
        {

        }
        private static void OnJsonWatcherError(object sender, ErrorEventArgs e)
        {

        }

        public static commandBucket ReadJSONFile()
        {
            return Exchange.ReadCommandFromJSON(@"C:\Users\user\Desktop\Repository\component-database\Working_JSON_Folder\command.json");
        }
        public static void WriteJSONFile(commandBucket bucket)
        {
            Exchange.WriteCommandToJSON(@"C:\Users\user\Desktop\Repository\component-database\Working_JSON_Folder\response.json", bucket);
        }
        public static void CheckPorts (commandBucket bucket)
        {
            // Only port 1 is acted on; any other port value is ignored.
            if (bucket.port == 1)
            {
                OpenWindow<Component>();
                FileLocked = false;
            }
        
        }
    }
}
