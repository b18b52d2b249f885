/*
 * Hosts a control whose text boxes show an orange-red placeholder when left blank, then clear it
 * on the next focus only, because the focus handler unsubscribes itself after one run.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for AppSetupControl.xaml
    /// </summary>
    public partial class AppSetupControl : UserControl
    {
        public AppSetupControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears any text unconditionally; it unsubscribes so later focus keeps typed input.
        /// </summary>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).Text = string.Empty;
            (sender as TextBox).Foreground = Brushes.Black;
            (sender as TextBox).GotFocus -= TextBox_GotFocus;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Whitespace-only input such as "  " counts as blank.
            if (tb.Text.Trim().Equals(string.Empty))
            {
                tb.Text = "Please provide your input...";
                tb.Foreground = Brushes.OrangeRed;
                tb.GotFocus += TextBox_GotFocus;
            }
        }
    }
}
