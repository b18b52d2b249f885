using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of the login page, the first screen the main control shows.
    /// </summary>
    public class LoginPageViewModel : BaseViewModel
    {
    }
}
