using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the new project's simulation start screen.
    /// </summary>
    public class NewProjectSimulationStartViewModel : BaseViewModel
    {
    }
}
