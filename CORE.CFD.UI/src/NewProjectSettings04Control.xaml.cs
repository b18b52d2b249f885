/*
 * Hosts a user control with no logic of its own beyond loading its markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace CORE.CFD.UI
{
    /// <summary>
    /// Interaction logic for NewProjectSettings04Control.xaml
    /// </summary>
    public partial class NewProjectSettings04Control : UserControl
    {
        public NewProjectSettings04Control()
        {
            InitializeComponent();
        }
    }
}
