/*
 * Turns idea-pill sharing push events into entries in a single IdeaPillsNotifiactions window, and
 * raises reminders for idea pills whose remind time is near. One lazily created instance, reached
 * through Ins, subscribes to IdeaPillsPushHub when it is built. It formats each share action from
 * application string resources and switches on the shared red-point flags stored through
 * IdeaPillsSharedConfig. RunTimerToRemind starts a polling timer that reads remind-flagged pills
 * from IdeaPillDB and posts window notifications through the caller's window dispatcher.
 * ShowRemindMessage passes a reminder to the sync controller's WCF callback on a background task,
 * retrying when the send fails.
 */
using IxdaLia.DataContract.IdeaPills;
using IxdaLia.DataContract.IdeaPillsShared;
using IxdaLia.Infrastructure;
using IxdaLia.Infrastructure.ConfigSettings;
using IxdaLia.Infrastructure.PushHub;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace IxdaLia.SettingView.IdeaPills
{
    /// <summary>
    /// 新的闪念胶囊通知
    /// </summary>
    public class IdeaPillsNotifiactionController
    {
        /// <summary>
        /// 私有化构造函数
        /// </summary>
        private IdeaPillsNotifiactionController()
        {
            // Subscribing here ties the handler to the single instance, so each push reaches it
            // once as long as only Ins builds the controller.
            IdeaPillsPushHub.Push_Invite_Event += new IdeaPillsPushHub.IdeaPillsPushEvent(SFConfigAccessor_Push_Invite_Event);
        }

        /// <summary>
        /// Set once by Ins under _instanceLock.
        /// </summary>
        private static IdeaPillsNotifiactionController _controller;

        /// <summary>
        /// 静态实例
        /// </summary>
        public static IdeaPillsNotifiactionController Ins
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists.
                // The inner test stops two threads that both saw null from each building a
                // controller and subscribing the push handler twice.
                if (_controller == null)
                {
                    lock (_instanceLock)
                    {
                        if (_controller == null)
                        {
                            _controller = new IdeaPillsNotifiactionController();
                        }
                        return _controller;
                    }
                }
                return _controller;
            }
        }

        /// <summary>
        /// 获取Window
        /// </summary>
        public IdeaPillsNotifiactions Sw
        {
            get
            {
                // Created on first use with no lock; in this file it is only reached inside
                // dispatcher callbacks.
                if (_sw == null)
                {
                    _sw = new IdeaPillsNotifiactions();
                }
                return _sw;
            }
        }

        /// <summary>
        /// Push Invite 事件
        /// </summary>
        /// <param name="obj"></param>
        private void SFConfigAccessor_Push_Invite_Event(object obj)
        {
            // Invoke runs the body synchronously on the application's UI dispatcher, where the
            // notification window is created and changed.
            Application.Current.Dispatcher.Invoke(() =>
            {
                try
                {
                    IdeaPillsArgs args = obj as IdeaPillsArgs;
                    // A payload that is not IdeaPillsArgs is dropped with no notification and no
                    // red point.
                    if (args == null)
                    {
                        return;
                    }
                    string message = string.Empty;
                    // Each share action picks a resource key, and the account is passed as the
                    // first format argument.
                    switch (args.Type)
                    {
                        // 闪念胶囊共享提示
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_START_INVITE:
                            {
                                message = string.Format(Language("startInvite"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_ACCEPT_INVITE:
                            {
                                message = string.Format(Language("acceptInvite"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_REFUSE_INVITE:
                            {
                                message = string.Format(Language("refuseInvite"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_CANCEL_SHARE:
                            {
                                message = string.Format(Language("cancelShared"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_DELETE_SHARE:
                            {
                                message = string.Format(Language("deleteSharedPills"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_UPDATE_SHARE:
                            {
                                message = string.Format(Language("updateSharedPills"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_Done_SHARE:
                            {
                                message = string.Format(Language("completeSharedPills"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_CREATE_SHARE:
                            {
                                message = string.Format(Language("acceptSharedPills"), args.Account);
                                break;
                            }
                        case SharedIdeaPillShareActionEnum.SHARE_ACTION_REMOVE_SHAREIDEAPILL:
                            {
                                message = string.Format(Language("cancelSharedPills"), args.Account);
                                break;
                            }
                        // An unknown action keeps an empty message, yet still goes on to add a
                        // notification and switch the red point on.
                        default:
                            message = string.Empty;
                            break;
                    }
                    // The second argument is 0 for every share notification.
                    Sw.AddSharedNotification(message, 0);
                    IdeaPillsSharedRedPointOpen();
                }
                catch (Exception ex)
                {
                    Log.Message($"");
                }
            });
        }
        /// <summary>
        /// 获取文本
        /// </summary>
        /// <param name="filed">关键字</param>
        /// <returns></returns>
        private string Language(string filed)
        {
            // A missing key or a non-string resource gives null. string.Format with a null format
            // throws ArgumentNullException, which the handler's catch absorbs, so no notification
            // is added.
            return Application.Current.Resources[filed] as string;
        }

        /// <summary>
        /// 配置管理指示器
        /// </summary>
        private static readonly object _redPointLock = new object();
        /// <summary>
        /// 关闭指示器红点
        /// </summary>
        public void IdeaPillsSharedConfigRedPointClose()
        {
            // Writes both stored flags as false under _redPointLock; IdeaPillsSharedRedPointOpen
            // writes both as true.
            lock (_redPointLock)
            {
                // 更新配置文件
                new IdeaPillsSharedConfig().SaveIdeaPillsSharedConfig(false, false);
            }
        }
        /// <summary>
        /// 打开指示器红点
        /// </summary>
        public void IdeaPillsSharedRedPointOpen()
        {
            // 更新配置文件
            new IdeaPillsSharedConfig().SaveIdeaPillsSharedConfig(true, true);
        }
        /// <summary>
        /// 设置管理指示器
        /// </summary>
        public bool IsSettingShowRedPoint
        {
            get
            {
                // Reads the stored config again on every get rather than caching it.
                var dic = new IdeaPillsSharedConfig().ReadIdeaPillsSharedConfig();
                string data = string.Empty;
                dic.TryGetValue("SettingShowRedPoint", out data);
                // Only the text TRUE in any letter case gives true; an absent or null entry, or
                // any other text, gives false.
                if (data != null && data.ToUpper() == "TRUE")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// 增加了新的主题通知事件
        /// </summary>
        public event RaiseNotification NotifyIdeaPillNvaSeletedV;

        /// <summary>
        /// 提醒
        /// </summary>
        public void RunTimerToRemind(Window window)
        {
            // Each call builds a new timer and replaces m_Timer. Elapsed fires on a thread-pool
            // thread every 10,000 ms, which is why window updates go through window.Dispatcher.
            m_Timer = new System.Timers.Timer();
            double interval = 10000;
            m_Timer.Interval = interval;
            m_Timer.Enabled = true;


            m_Timer.Elapsed += (s, e) =>
            {
                // Re-queries remind-enabled pills from the database on every tick.
                var itemList = IxdaLia.IdeaPills.DB.IdeaPillDB.Ins.QueryIdeaPillsAdvanced(new SearchConditions() { IsRemind = true }).ToList(); //提醒 

                // The keys are copied first so entries can be removed while looping. An entry is
                // added only when its remind time is under 15 s away and is kept for 30 s, so the
                // remind time has always passed before the entry expires.
                foreach (var date in (new List<DateTime>(alreadyChecked.Keys)))
                {
                    if (date.AddSeconds(30) < DateTime.Now)
                    {
                        int removedId;
                        alreadyChecked.TryRemove(date, out removedId);
                    }
                }

                foreach (var item in itemList)
                {
                    if (alreadyChecked.Values.Contains(item._id))
                    {
                        continue;
                    }

                    // remind_time is held in seconds and converted with DateTimeHelper.
                    var remindTime = DateTimeHelper.GetDateTimeBySeconds(item.remind_time);
                    // Reminders already due are skipped, so a pill is only announced before its
                    // time.
                    if (System.DateTime.Now >= remindTime)
                    {
                        continue;
                    }

                    // Fires when the remind time is less than 15 s ahead. With a 10 s tick, a pill
                    // due at 12:00:12 is passed over at 11:59:55 (17 s ahead) and caught at
                    // 12:00:05 (7 s ahead).
                    if (System.DateTime.Now.AddSeconds(15) > remindTime)
                    {
                        // Keyed by the current time with the pill id as the value; the id check
                        // above stops the next tick from announcing the same pill again.
                        alreadyChecked.TryAdd(System.DateTime.Now, item._id);
                        window.Dispatcher.Invoke(() =>
                        {
                            Sw.AddNotification(item);
                            Log.Message($"闪念胶囊提醒,设置时间：{remindTime.ToString()}");
                        });
                    }
                }
            };
        }

        /// <summary>
        /// Maps the time a reminder was raised to the pill id and is shared between timer ticks.
        /// </summary>
        private ConcurrentDictionary<DateTime, int> alreadyChecked = new ConcurrentDictionary<DateTime, int>();

        /// <summary>
        /// 显示提醒消息
        /// </summary>
        /// <param name="entity"></param>
        public void ShowRemindMessage(IdeaPillEntity entity)
        {
            // Runs on a background task so the one-second sleeps below never block the caller.
            Task.Factory.StartNew(() =>
            {
                // Raises NotifyIdeaPillNvaSeletedV only when Utils.RunIdeaPillsUI() returns true.
                if (Utils.RunIdeaPillsUI())
                {
                    NotifyIdeaPillNvaSeleted();
                }

                if (!SendRemindNotify(entity))
                {
                    // The post-increment test lets the body run with i equal to 0, 1, 2 and 3.
                    // After a failed first send there are up to four more tries one second apart,
                    // five in all.
                    int i = 0;
                    do
                    {
                        System.Threading.Thread.Sleep(1000);

                        if (SendRemindNotify(entity))
                            break;
                    }
                    while (i++ < 3);
                }
            });
        }

        /// <summary>
        /// 通知新的IdeaPill
        /// </summary>
        private void NotifyIdeaPillNvaSeleted()
        {
            // The null-conditional invoke does nothing when no handler is subscribed.
            NotifyIdeaPillNvaSeletedV?.Invoke();
        }

        private static readonly object _instanceLock = new object();

        public IdeaPillsNotifiactions _sw;
        private System.Timers.Timer m_Timer;

        // 提醒
        private bool SendRemindNotify(IdeaPillEntity entity)
        {
            try
            {
                // Returns true only when the callback exists and OnIdeaPillRemind returns without
                // throwing. A null callback or an exception gives false, which drives the retries
                // in ShowRemindMessage.
                var wcfCallback = IxdaLia.IdeaPills.Cloud.IdeaPillSyncController.Ins.WCFCallback;
                if (wcfCallback != null)
                {
                    wcfCallback.OnIdeaPillRemind(entity);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Message("SendRemindNotify: " + ex);
            }
            return false;
        }
    }
}
