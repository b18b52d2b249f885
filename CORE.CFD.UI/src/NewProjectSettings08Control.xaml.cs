/*
 * Hosts a user control whose constructor only loads its markup and adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for NewProjectSettings08Control.xaml
    /// </summary>
    public partial class NewProjectSettings08Control : UserControl
    {
        public NewProjectSettings08Control()
        {
            InitializeComponent();
        }
    }
}
