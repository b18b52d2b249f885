using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the wind direction picker.
    /// </summary>
    public class WindDirectionPickerViewModel : BaseViewModel
    {
    }
}
