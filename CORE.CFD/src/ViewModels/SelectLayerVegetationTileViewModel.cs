using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of a vegetation tile of the layer selection.
    /// </summary>
    public class SelectLayerVegetationTileViewModel : BaseViewModel
    {
    }
}
