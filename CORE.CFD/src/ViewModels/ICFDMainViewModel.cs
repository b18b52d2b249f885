using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// The main view model of the plug-in's panel: the page it shows.
    /// </summary>
    public interface ICFDMainViewModel
    {
        BaseViewModel CurrentPage { get; set; }
    }
}
