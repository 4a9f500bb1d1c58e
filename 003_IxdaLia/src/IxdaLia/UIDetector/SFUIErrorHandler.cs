/*
 * Listens for error events from the receiver singleton and turns each error code into a reaction
 * on the main window's dispatcher thread. Depending on the code, it shows a modeless reset prompt,
 * closes the open message box, or replaces the main view with an exception page. The exception
 * view models raise BackToHome and ReloadPhoneInfo, which call back into this class to return to
 * the home view or to reconnect.
 */
using IxdaLia.Core.Data;
using IxdaLia.PhoneSuiteResources;
using IxdaLia.Communicator.Data;
using IxdaLia.SFException;
using IxdaLia.SFException.WifiException;
using IxdaLia.UICommon;
using IxdaLia.Infrastructure;
using System;
using System.Windows;
using IxdaLia.Events;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.DataContract.Common;
using System.Diagnostics;

namespace IxdaLia.UIDetector
{
    public class SFUIErrorHandler
    {
        /// <summary>
        /// Supplies the dispatcher and CurMainView that every handler here uses.
        /// </summary>
        private NewMainWindow _newMainWindow;

        internal SFUIErrorHandler(NewMainWindow win)
        {
            _newMainWindow = win;
            // Each constructed instance adds one more handler to the receiver, so every error is
            // handled once per instance.
            IxdaLia.SFCommunicator.Receiver.Ins.SFErrorHandler += SFErrorHandle;
        }


        /// <summary>
        /// Does the same as the S20009 branch. The null check runs inside the dispatched action, so
        /// a box closed before the action runs is skipped.
        /// </summary>
        internal void StopWaiting()
        {
            _newMainWindow.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (SFMessageBox.Msg != null)
                {
                    SFMessageBox.Msg.Close();
                }
            }));
        }

        public void SFErrorHandle(Object sender, EventArgs e)
        {
            // The event args must be an ErrorEventArgs, or info is null and reading ErrCode on the
            // next line throws.
            var info = e as ErrorEventArgs;
            Log.Message(PhoneResources.SFErrorCode + info.ErrCode);
            switch (info.ErrCode)
            {
                // Shown modeless, so the main window stays usable while the reset prompt is open.
                case ErrorCode.S20008:
                    _newMainWindow.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        String title = Application.Current.Resources[PhoneResources.sfErrorMsgNeedResetPhone] as String;
                        String content = Application.Current.Resources[PhoneResources.sfErrorMsgNeedResetPhoneContent] as String;
                        SFMessageBox.ShowModeless(_newMainWindow, content, title);
                    }));
                    break;
                case ErrorCode.S20009:
                    _newMainWindow.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (SFMessageBox.Msg != null)
                        {
                            SFMessageBox.Msg.Close();
                        }
                    }));
                    break;
                // S20130 always gets the generic exception view, whatever the connection type.
                case ErrorCode.S20130:
                    UIHandleErrorMsg(e);
                    break;
                // Other codes depend on the connection. On Internet, S20016 gets the generic view
                // and any other code gets the Wi-Fi view. On any other connection type, every code
                // gets the generic view.
                default:
                    Log.Message("SFUIErrorHandler DataSource.ConnectionType" + DataSource.ConnectionType);
                    if (DataSource.ConnectionType == ConnectionTypeEnum.Internet)
                    {
                        if (info.ErrCode == ErrorCode.S20016)
                        {
                            UIHandleErrorMsg(e);
                        }
                        else
                        {
                            // c is null when the sender is not an SFRemoteClientBaseInfo, and it
                            // is passed on unchanged.
                            SFRemoteClientBaseInfo c = sender as SFRemoteClientBaseInfo;
                            ShowWifiException(c, e);
                        }
                    }
                    else
                    {
                        UIHandleErrorMsg(e);
                    }
                    break;
            }

        }

        private void ShowWifiException(SFRemoteClientBaseInfo c, EventArgs e)
        {
            _newMainWindow.Dispatcher.BeginInvoke(new Action(() =>
            {
                SFWifiExceptionView view = new SFWifiExceptionView();
                SFWifiExceptionViewModel model = new SFWifiExceptionViewModel(c, e as ErrorEventArgs);
                model.BackToHome += BackToHome;
                view.DataContext = model;
                // Pushes the phone out before the view is replaced and switched, the same order as
                // in UIHandleErrorMsg.
                _newMainWindow.CurMainView.UIPushOutPhone();
                _newMainWindow.CurMainView.CurIxdaLiaView = view;
                _newMainWindow.CurMainView.SwitchView(MainViewType.SFException);
            }));
        }


        private void UIHandleErrorMsg(EventArgs e)
        {
            _newMainWindow.Dispatcher.BeginInvoke(new Action(() =>
            {
                SFExceptionView view = new SFExceptionView();
                SFExceptionViewModel model = new SFExceptionViewModel(e as ErrorEventArgs);
                model.BackToHome += BackToHome;
                // Only the generic exception view is wired for reloading the phone.
                model.ReloadPhoneInfo += ReloadPhoneMethod;
                view.DataContext = model;
                _newMainWindow.CurMainView.UIPushOutPhone();
                _newMainWindow.CurMainView.CurIxdaLiaView = view;
                _newMainWindow.CurMainView.SwitchView(MainViewType.SFException);
            }));
        }

        /// <summary>
        /// Unlike the other handlers, this touches CurMainView without the dispatcher, so it relies
        /// on being raised on the UI thread.
        /// </summary>
        private void ReloadPhoneMethod(Object c, ReloadPhoneInfoEventArgs e)
        {
            Microsoft32.PostMsgToDetector(1800, Process.GetCurrentProcess().Id, 0);
            _newMainWindow.CurMainView.UIPushOutPhone();
            _newMainWindow.CurMainView.SwitchView(MainViewType.Connecting);
        }

        private void BackToHome()
        {
            // Invoke is synchronous, so the caller blocks until the home view is shown.
            _newMainWindow.Dispatcher.Invoke(new Action(() =>
            {
                _newMainWindow.CurMainView.UIPushOutPhone();
                _newMainWindow.CurMainView.SwitchView(MainViewType.Home);
            }));

        }



    }

}
