using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of a scenario tile of the layer selection.
    /// </summary>
    public class SelectLayerScenarioTileViewModel : BaseViewModel
    {
    }
}
