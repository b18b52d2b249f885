using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of step 6 of the new project settings.
    /// </summary>
    public class NewProjectSettings06ViewModel : BaseViewModel
    {
    }
}
