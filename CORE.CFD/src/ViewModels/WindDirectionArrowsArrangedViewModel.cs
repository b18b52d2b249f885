using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the arranged wind direction arrows.
    /// </summary>
    public class WindDirectionArrowsArrangedViewModel : BaseViewModel
    {
    }
}
