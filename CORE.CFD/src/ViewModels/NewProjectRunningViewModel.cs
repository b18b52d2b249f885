using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the new project's running screen.
    /// </summary>
    public class NewProjectRunningViewModel : BaseViewModel
    {
    }
}
