using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of step 2 of the new project settings.
    /// </summary>
    public class NewProjectSettings02ViewModel : BaseViewModel
    {
    }
}
