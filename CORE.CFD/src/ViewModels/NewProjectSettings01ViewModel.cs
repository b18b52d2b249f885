using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// View model of step 1 of the new project settings.
    /// </summary>
    public class NewProjectSettings01ViewModel : BaseViewModel
    {
    }
}
