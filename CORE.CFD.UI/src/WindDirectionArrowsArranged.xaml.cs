/*
 * Hosts a stack panel subclass whose constructor only loads its markup; it adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for WindDirectionArrowsArranged.xaml
    /// </summary>
    public partial class WindDirectionArrowsArranged : StackPanel
    {
        public WindDirectionArrowsArranged()
        {
            InitializeComponent();
        }
    }
}
