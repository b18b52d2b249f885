using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the new project screen.
    /// </summary>
    public class NewProjectViewModel : BaseViewModel
    {
    }
}
