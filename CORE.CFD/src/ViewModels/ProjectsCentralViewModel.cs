using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the projects list screen.
    /// </summary>
    public class ProjectsCentralViewModel : BaseViewModel
    {
    }
}
