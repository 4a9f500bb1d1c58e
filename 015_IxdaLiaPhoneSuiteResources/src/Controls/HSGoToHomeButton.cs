using System.Windows.Controls;

namespace IxdaLia.PhoneSuiteResources.Controls
{
    /// <summary>
    /// The button on an exception view that leads back to the phone's home; its Command does the work.
    /// </summary>
    public class HSGoToHomeButton : Button
    {
    }
}
