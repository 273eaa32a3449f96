/*
 * Shows the command read from command.json as its data context and writes the item the user
 * selects back to response.json, then closes.
 */
using System.Windows;
using System.Windows.Controls;
using JsonExchange;

namespace WpfApp1
{
    public partial class Component : Window
    {
        public Component()
        {
            InitializeComponent();
            DataContext = Program.ReadJSONFile();
        }

        public void Btn_EnterEvent(object sender, RoutedEventArgs e)
        {
            if (SimpleComboBox.SelectedItem is componentItem item)
            {
                // The response always carries port 1 and only the one selected item.
                Program.WriteJSONFile(new commandBucket { port = 1, Items = { item } });
                Close();
            }
        }
    }
}
