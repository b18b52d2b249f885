using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of a layer tile of the layer selection.
    /// </summary>
    public class SelectLayerTileViewModel : BaseViewModel
    {
    }
}
