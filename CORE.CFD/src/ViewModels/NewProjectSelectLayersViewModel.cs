using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the new project's layer selection screen.
    /// </summary>
    public class NewProjectSelectLayersViewModel : BaseViewModel
    {
    }
}
