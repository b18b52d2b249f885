using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of a run result.
    /// </summary>
    public class RunResultViewModel : BaseViewModel
    {
    }
}
