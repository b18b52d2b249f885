using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the simulation run screen.
    /// </summary>
    public class SimulationRunViewModel : BaseViewModel
    {
    }
}
