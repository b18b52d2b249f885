/*
 * Builds the control's XAML, registers the CFD screen view models in the shared Castle Windsor
 * container, then makes the login page the main view model's current page and binds the control to
 * IoC.Application. The registrations must come before the two Resolve calls, because resolving a
 * service the container does not know throws. Every registration uses OnlyNewServices, so a
 * service that is already registered is skipped rather than registered twice. If this control is
 * constructed again, the registrations from the first construction stay in effect.
 */
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using CORE.CFD.ViewModels;
using Castle.MicroKernel.Registration;
using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD
{
    /// <summary>
    /// Interaction logic for CoreCFDMainControl.xaml
    /// </summary>
    public partial class CoreCFDMainControl : UserControl
    {
        #region Constructor

        public CoreCFDMainControl()
        {
            // Loads the XAML element tree first, so the DataContext assigned at the end flows down
            // to elements that already exist.
            InitializeComponent();

            // No lifestyle is given, so Windsor's default singleton applies. Every Resolve of
            // ICFDMainViewModel returns the same CFDMainViewModel, which is why the CurrentPage
            // set below is still there for anything that resolves it later.
            IoC.Container.Register(
                Component
                    .For<ICFDMainViewModel>()
                    .ImplementedBy<CFDMainViewModel>()
                    .OnlyNewServices()
                );

            // This is also a default singleton, so the login page instance placed into CurrentPage
            // is the same one any later Resolve returns.
            IoC.Container.Register(
                Component
                    .For<LoginPageViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<AppSetupViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<ProjectsCentralViewModel>()
                    .OnlyNewServices()
                );

            // Transient lifestyle means each Resolve builds a new ProjectViewModel. For example,
            // two resolves give two independent objects that share no state with each other.
            IoC.Container.Register(
                Component
                    .For<ProjectViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            // The new-project pages from here on are transient. Each time one of these view models
            // is resolved, its state starts fresh and nothing from an earlier resolve carries
            // over.
            IoC.Container.Register(
                Component
                    .For<NewProjectViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            // The ten numbered settings view models, 01 through 10, are registered the same way,
            // each with its own transient registration.
            IoC.Container.Register(
                Component
                    .For<NewProjectSettings01ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings02ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings03ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings04ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings05ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings06ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings07ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings08ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings09ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSettings10ViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSimulationStartViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSummaryViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectRunningViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<NewProjectSelectLayersViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            // The loading page is transient too, so each resolve returns a separate instance
            // rather than a shared one.
            IoC.Container.Register(
                Component
                    .For<LoadingPageViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            // The select-layer tile view models are transient, so resolving one three times yields
            // three distinct objects.
            IoC.Container.Register(
                Component
                    .For<SelectLayerTileViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<SelectLayerScenarioTileViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<SelectLayerVegetationTileViewModel>()
                    .LifestyleTransient()
                    .OnlyNewServices()
                );

            // From here to the end, the registrations set no lifestyle. They are default
            // singletons, so each of these view models is created once and shared by every
            // Resolve.
            IoC.Container.Register(
                Component
                    .For<ProjectHeaderViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<ProjectFooterViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<WindDirectionPickerViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<WindDirectionArrowsArrangedViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<ProjectTileViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<ProjectTreeViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<SimulationSetupViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<SimulationRunViewModel>()
                    .OnlyNewServices()
                );

            IoC.Container.Register(
                Component
                    .For<RunResultViewModel>()
                    .OnlyNewServices()
                );

            // Resolves both singletons and sets the main view model's CurrentPage to the login
            // page view model. This only works after the registrations above, since both services
            // must already be in the container.
            IoC.Container.Resolve<ICFDMainViewModel>().CurrentPage = IoC.Container.Resolve<LoginPageViewModel>();

            // Binds the control to IoC.Application instead of to the resolved main view model.
            // XAML bindings therefore start from that object.
            DataContext = IoC.Application;
        }
        #endregion
    }
}
