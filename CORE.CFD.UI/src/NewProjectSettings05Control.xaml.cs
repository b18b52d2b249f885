/*
 * Hosts a user control whose constructor only loads its markup and adds no behavior.
 */
using System.Windows;
using System.Windows.Controls;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for NewProjectSettings05Control.xaml
    /// </summary>
    public partial class NewProjectSettings05Control : UserControl
    {
        public NewProjectSettings05Control()
        {
            InitializeComponent();
        }
    }
}
