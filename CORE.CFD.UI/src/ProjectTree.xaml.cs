using System.Windows;
using System.Windows.Controls;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for ProjectTree.xaml
    /// </summary>
    public partial class ProjectTree : UserControl
    {
        /// <summary>
        /// Builds the simulation selector and result playback elements from ProjectTree.xaml.
        /// </summary>
        public ProjectTree()
        {
            InitializeComponent();
        }
    }
}
