/*
 * Hosts a user control with no logic of its own beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for NewProjectSettings07Control.xaml
    /// </summary>
    public partial class NewProjectSettings07Control : UserControl
    {
        public NewProjectSettings07Control()
        {
            InitializeComponent();
        }
    }
}
