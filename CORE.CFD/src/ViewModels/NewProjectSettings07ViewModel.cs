using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of step 7 of the new project settings.
    /// </summary>
    public class NewProjectSettings07ViewModel : BaseViewModel
    {
    }
}
