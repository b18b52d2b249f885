using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the project tree.
    /// </summary>
    public class ProjectTreeViewModel : BaseViewModel
    {
    }
}
