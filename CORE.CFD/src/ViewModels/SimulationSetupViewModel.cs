using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the simulation setup screen.
    /// </summary>
    public class SimulationSetupViewModel : BaseViewModel
    {
    }
}
