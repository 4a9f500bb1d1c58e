/*
 * An event argument type with no data, created when ReloadPhoneInfo is raised.
 */
namespace IxdaLia.Events
{
    public class ReloadPhoneInfoEventArgs
    {
        public ReloadPhoneInfoEventArgs()
        {

        }
    }
    
}
