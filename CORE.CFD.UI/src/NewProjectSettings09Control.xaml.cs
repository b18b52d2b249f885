/*
 * Hosts a control whose text boxes refill with an orange-red placeholder when emptied; losing
 * focus subscribes the focus handler, which strips the placeholder once and then unsubscribes
 * itself.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for NewProjectSettings09Control.xaml
    /// </summary>
    public partial class NewProjectSettings09Control : UserControl
    {
        private string defaultText = "Please provide your input...";

        public NewProjectSettings09Control()
        {
            InitializeComponent();
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Substring test, so text like "a Please provide your input..." is emptied as well.
            if (tb.Text.Contains(defaultText))
            {
                tb.Text = string.Empty;
            }
            tb.Foreground = Brushes.Black;
            tb.GotFocus -= TextBox_GotFocus;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Input of only spaces, e.g. "   ", is treated as blank.
            if (tb.Text.Trim().Equals(string.Empty))
            {
                tb.Text = defaultText;
                tb.Foreground = Brushes.OrangeRed;
                tb.GotFocus += TextBox_GotFocus;
            }
        }
    }
}
