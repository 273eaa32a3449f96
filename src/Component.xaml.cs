using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace WpfApp1
{
    public partial class Component : Window, IComponentConnector
    {
        /// <summary>
        /// Window with an editable ComboBox whose typed text searches items by Name.
        /// </summary>
        public Component()
        {
            InitializeComponent();
            DataContext = Program.ReadJSONFile();
        }

        public void Btn_EnterEvent(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
