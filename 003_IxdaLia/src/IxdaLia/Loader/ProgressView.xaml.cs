/*
 * Backs a progress panel with bindable title, file name, current and maximum values, speed and a
 * flag for showing the speed, each raising PropertyChanged whenever it is assigned. The cancel
 * button's click handler forwards to the parameterless Cancel event, so an owner reacts to
 * cancellation by subscribing to Cancel rather than to the button. No ranges are enforced here:
 * CurrentValue may exceed MaximumValue or go negative unless callers prevent it.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace IxdaLia.Loader
{
    /// <summary>
    /// ProgressView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class ProgressView : UserControl, INotifyPropertyChanged
    {
        private bool mIsVisibleSpeedView;
        private double mMaximumValue;
        private double mCurrentValue;
        private string mFileName;
        private string mTitleName;
        private int mSpeed;

        /// <summary>
        /// Carries no arguments, so a handler gets no information about which transfer or file was
        /// being shown.
        /// </summary>
        public event Action Cancel;
        
        public ProgressView()
        {
            // Defaults the speed display to shown; the field is written directly, so this initial
            // value raises no notification.
            mIsVisibleSpeedView = true;
            InitializeComponent();
        }

        public bool IsVisibleSpeedView
        {
            get
            {
                return mIsVisibleSpeedView;
            }
            set
            {
                mIsVisibleSpeedView = value;
                RaiseChange("IsVisibleSpeedView");
            }
        }

        public double MaximumValue
        {
            get
            {
                return mMaximumValue;
            }
            set
            {
                mMaximumValue = value;
                RaiseChange("MaximumValue");
            }
        }

        public double CurrentValue
        {
            get
            {
                return mCurrentValue;
            }
            set
            {
                mCurrentValue = value;
                // Like every setter here, it notifies even when the value is unchanged, so
                // frequent progress updates each trigger a binding refresh.
                RaiseChange("CurrentValue");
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

        public string TitleName
        {
            get
            {
                return mTitleName;
            }
            set
            {
                mTitleName = value;
                RaiseChange("TitleName");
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

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // With no subscriber the click has no effect.
            if (this.Cancel != null)
                this.Cancel();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check lets properties be set before anyone listens; the name passed must match
        /// the property name exactly for bindings to update.
        /// </summary>
        public void RaiseChange(string PropertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
    }
}
