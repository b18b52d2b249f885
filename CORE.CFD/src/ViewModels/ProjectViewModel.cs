using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of a project screen.
    /// </summary>
    public class ProjectViewModel : BaseViewModel
    {
    }
}
