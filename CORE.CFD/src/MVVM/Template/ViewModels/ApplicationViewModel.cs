namespace CORE.MVVM.Template.ViewModels
{
    /// <summary>
    /// The application-wide view model, one for the whole application (IoC.Application).
    /// </summary>
    public class ApplicationViewModel : BaseViewModel
    {
    }
}
