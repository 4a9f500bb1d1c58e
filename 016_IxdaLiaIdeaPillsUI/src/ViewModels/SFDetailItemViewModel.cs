/*
 * Holds the SFIdeaPillsViewModel passed to its constructor, on MVVM Light's ViewModelBase.
 */
using GalaSoft.MvvmLight;

namespace IxdaLia.IdeaPills.UI.ViewModels
{
    public class SFDetailItemViewModel : ViewModelBase
    {
        private readonly SFIdeaPillsViewModel _mainViewModel;

        public SFDetailItemViewModel(SFIdeaPillsViewModel mainViewModel)
        {
            // Stored as given, with no null check.
            _mainViewModel = mainViewModel;
        }
    }
}
