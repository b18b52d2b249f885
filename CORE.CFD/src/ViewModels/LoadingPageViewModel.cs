using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the loading page.
    /// </summary>
    public class LoadingPageViewModel : BaseViewModel
    {
    }
}
