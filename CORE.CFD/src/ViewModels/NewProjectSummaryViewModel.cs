using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the new project's summary screen.
    /// </summary>
    public class NewProjectSummaryViewModel : BaseViewModel
    {
    }
}
