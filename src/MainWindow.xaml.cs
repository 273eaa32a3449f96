/*
 * Splash-style window that fades out after six seconds, then launches an external executable and
 * hides itself instead of closing.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace WpfApp1
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            DispatcherTimer Timer = new DispatcherTimer();
            Timer.Interval = TimeSpan.FromSeconds(6);
            Timer.Tick += (s, e) =>
            {
                // Stopping first makes the tick run only once, so the fade and the launch happen a
                // single time.
                Timer.Stop();
                FadeOutAndClose();
            };
            Timer.Start();
        }

        private void LaunchOtherExe()
        {
            try
            {
                System.Diagnostics.Process.Start(@"C:\Users\user\Desktop\Repository\component-database\ComponentDatabase\x64\Debug\ComponentDatabase.exe");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to launch application: " + ex.Message);
                // If the launch fails, the window closes rather than staying hidden.
                Close();
            }
        }

        private void FadeOutAndClose()
        {
            // Animates opacity from its current value down to 0 over 0.1 seconds.
            DoubleAnimation FadeAnim = new DoubleAnimation(0.0, TimeSpan.FromSeconds(0.1));
            FadeAnim.Completed += (s, e) =>
            {
                LaunchOtherExe();
                // Hiding rather than closing leaves the main window open, so the application keeps
                // running to host windows opened later.
                this.Hide();
            };
            this.BeginAnimation(UIElement.OpacityProperty, FadeAnim);
        }
    }
}
