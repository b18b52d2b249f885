using Castle.Windsor;

namespace CORE.MVVM.Template.ViewModels
{
    /// <summary>
    /// The application's one container, shared by every control, and its application-wide view
    /// model.
    /// </summary>
    public static class IoC
    {
        public static IWindsorContainer Container { get; } = new WindsorContainer();

        public static ApplicationViewModel Application { get; } = new ApplicationViewModel();
    }
}
