using CORE.MVVM.Template.ViewModels;

namespace CORE.CFD.ViewModels
{
    /// <summary>
    /// The main view model of the plug-in's panel; views bound to it follow CurrentPage.
    /// </summary>
    public class CFDMainViewModel : BaseViewModel, ICFDMainViewModel
    {
        private BaseViewModel currentPage;

        public BaseViewModel CurrentPage
        {
            get { return currentPage; }
            set
            {
                currentPage = value;
                OnPropertyChanged(nameof(CurrentPage));
            }
        }
    }
}
