using System.Windows;
using System.Windows.Controls;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for Header.xaml
    /// </summary>
    public partial class Header : UserControl
    {
        /// <summary>
        /// Builds the named header elements declared in Header.xaml; they exist only after this
        /// call.
        /// </summary>
        public Header()
        {
            InitializeComponent();
        }
    }
}
