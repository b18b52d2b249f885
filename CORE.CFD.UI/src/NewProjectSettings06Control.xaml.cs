/*
 * Hosts a control whose text boxes refill with an orange-red placeholder when left blank; the blur
 * handler then subscribes the focus handler, which removes the placeholder once and unsubscribes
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
    /// Interaction logic for NewProjectSettings06Control.xaml
    /// </summary>
    public partial class NewProjectSettings06Control : UserControl
    {
        private string defaultText = "Please provide your input...";

        public NewProjectSettings06Control()
        {
            InitializeComponent();
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Substring test: input that merely contains the placeholder, like "x Please provide
            // your input...", is also emptied.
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
            // Whitespace-only input counts as blank and is replaced.
            if (tb.Text.Trim().Equals(string.Empty))
            {
                tb.Text = defaultText;
                tb.Foreground = Brushes.OrangeRed;
                tb.GotFocus += TextBox_GotFocus;
            }
        }
    }
}
