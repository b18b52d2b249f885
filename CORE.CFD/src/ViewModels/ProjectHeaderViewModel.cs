using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the project header.
    /// </summary>
    public class ProjectHeaderViewModel : BaseViewModel
    {
    }
}
