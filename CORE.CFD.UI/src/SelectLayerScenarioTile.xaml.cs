/*
 * Hosts a tile whose text boxes show an orange-red placeholder after being left blank; the blur
 * handler subscribes the focus handler, which clears the placeholder on the next focus and
 * unsubscribes itself.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for SelectLayerScenarioTile.xaml
    /// </summary>
    public partial class SelectLayerScenarioTile : UserControl
    {
        /// <summary>
        /// Both handlers compare against this placeholder, so they stay in step.
        /// </summary>
        private string defaultText = "Please provide your input...";

        public SelectLayerScenarioTile()
        {
            InitializeComponent();
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Any text containing the placeholder as a substring is emptied.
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
            if (tb.Text.Trim().Equals(string.Empty))
            {
                tb.Text = defaultText;
                tb.Foreground = Brushes.OrangeRed;
                tb.GotFocus += TextBox_GotFocus;
            }
        }
    }
}
