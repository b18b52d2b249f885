using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the project footer.
    /// </summary>
    public class ProjectFooterViewModel : BaseViewModel
    {
    }
}
