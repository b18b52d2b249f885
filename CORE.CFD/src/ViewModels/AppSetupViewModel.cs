using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the application setup screen.
    /// </summary>
    public class AppSetupViewModel : BaseViewModel
    {
    }
}
