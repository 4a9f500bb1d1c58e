/*
 * Holds the display state for one named picture (its name, current size, total size and speed) as
 * properties that raise PropertyChanged on every assignment, so WPF bindings on this control can
 * refresh. The constructor sets the name and both sizes through the properties, while Speed stays
 * 0 until a caller assigns it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.Loader
{
    /// <summary>
    /// LoadingImageView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class LoadingImageView : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields; the shown code writes them only through their properties, so each change
        /// is announced.
        /// </summary>
        private double mTotalSize = default;
        private double mCurrentSize = default;
        private string mFileName = default;
        private int mSpeed = default;

        public LoadingImageView(string pictureName, double currentSize, double totalSize)
        {
            // Components are loaded before the properties are assigned; if no handler is attached
            // yet, RaiseChange simply does nothing.
            InitializeComponent();

            FileName = pictureName;
            CurrentSize = currentSize;
            TotalSize = totalSize;
        }

        public double TotalSize
        {
            get 
            { 
                return mTotalSize; 
            }
            set 
            { 
                mTotalSize = value;
                // Raised even when the new value equals the old one, since no comparison is made.
                RaiseChange("TotalSize");
            }
        }

        public double CurrentSize
        {
            get
            {
                return mCurrentSize;
            }
            set
            {
                mCurrentSize = value;
                RaiseChange("CurrentSize");
            }
        }

        public string FileName
        {
            get
            {
                return mFileName;
            }
            set
            {
                mFileName = value;
                RaiseChange("FileName");
            }
        }

        public int Speed
        {
            get
            {
                return mSpeed;
            }
            set
            {
                mSpeed = value;
                RaiseChange("Speed");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The string must match the property name exactly, because listeners identify the changed
        /// property by it; the null check skips raising when nobody has subscribed.
        /// </summary>
        public void RaiseChange(string PropertyName)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
