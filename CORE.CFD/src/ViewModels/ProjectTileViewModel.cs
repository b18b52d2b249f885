using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of a project tile.
    /// </summary>
    public class ProjectTileViewModel : BaseViewModel
    {
    }
}
