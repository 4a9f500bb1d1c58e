using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using IxdaLia.UI.Main.ViewModel;
namespace IxdaLia.UI.Main.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        static ViewModelLocator()
        {
            // The provider is set in the static constructor, so it is in place before any instance
            // property resolves a view model.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<IxdaLia.ViewModel.NewMainViewModel>();
        }

        public MainViewModel Main
        {
            get
            {
                // SimpleIoc returns the same registered instance on every call, so all bindings
                // share one MainViewModel.
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        public IxdaLia.ViewModel.NewMainViewModel NewMain
        {
            get
            {
                return ServiceLocator.Current.GetInstance<IxdaLia.ViewModel.NewMainViewModel>();
            }
        }

        public static void Cleanup()
        {
        }
    }
}
