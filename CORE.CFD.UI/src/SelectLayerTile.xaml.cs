/*
 * Hosts a tile whose text boxes get an orange-red placeholder when left blank; losing focus
 * subscribes the focus handler, which clears that placeholder once and then unsubscribes itself.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for SelectLayerTile.xaml
    /// </summary>
    public partial class SelectLayerTile : UserControl
    {
        /// <summary>
        /// Shared by both handlers, so they match on the same placeholder.
        /// </summary>
        private string defaultText = "Please provide your input...";

        public SelectLayerTile()
        {
            InitializeComponent();
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Substring check: text merely containing the placeholder is also cleared.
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
