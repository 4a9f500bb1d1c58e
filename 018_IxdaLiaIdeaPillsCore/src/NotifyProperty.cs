/*
 * Supplies the PropertyChanged event and a protected helper that raises it with a given name; it
 * does nothing when no handler is attached.
 */
using System;
using System.ComponentModel;

namespace IxdaLia.IdeaPills.Core
{
    [Serializable]
    public class NotifyProperty : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
