/*
 * Models a pairing invitation between two users and turns it into display text from the local
 * user's side. Each derived property decides whether the local user is the inviter by comparing
 * the string form of Inviter.Id with SelfId, so SelfId must hold that decimal number. Labels come
 * from Application.Current.Resources, so reading them needs a running WPF application with those
 * keys. Only DisplayRemark, DevicecommentEdit and IsStartSync raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace IxdaLia.DataContract.IdeaPillsShared
{
    public class SharedIdeaPillInviteEntity : INotifyPropertyChanged
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// My Id
        /// </summary>
        public string SelfId { get; set; }

        /// <summary>
        /// 邀请者
        /// </summary>
        public SharedIdeaPillUserEntity Inviter { get; set; }

        /// <summary>
        /// 邀请者配对别名，默认得话是 被邀请的昵称
        /// </summary>
        public string InviterRemark { get; set; }

        /// <summary>
        /// 被邀请者
        /// </summary>
        public SharedIdeaPillUserEntity Invitee { get; set; }

        /// <summary>
        /// 被邀请者配对别名，默认是 邀请者的昵称
        /// </summary>
        public string InviteeRemark { get; set; }

        /// <summary>
        /// 邀请状态
        /// </summary>
        public SharedIdeaPillInviteStatusEnum InviteStatus { get; set; }

        /// <summary>
        /// 状态创建时间，设备首次配对的时间
        /// </summary>
        public DateTime? CreateAt { get; set; }

        /// <summary>
        /// 状态更新时间，最新的配对时间（当取消或拒绝的时候，实现设备取消配对的逻辑）
        /// </summary>
        public DateTime? UpdateAt { get; set; }

        /// <summary>
        /// Checks run in order: an operating invite shows 007 to the inviter and 008 to the
        /// invitee, an accepted one shows 009, and a cancelled one shows 010. Any other status
        /// shows 011, as does an operating invite whose SelfId matches neither side. Because
        /// &amp;&amp; short-circuits, Inviter and Invitee are only dereferenced for
        /// INVITE_Operating.
        /// </summary>
        public string RelationShipDisplay
        {
            get
            {
                // For example, Inviter.Id 42 and SelfId "42" compare equal as strings, so this
                // branch wins.
                if (this.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_Operating && Inviter.Id.ToString().Equals(this.SelfId))
                {
                    return Application.Current.Resources["ui.label.string.007"] as string;
                }

                if (this.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_Operating && Invitee.Id.ToString().Equals(this.SelfId))
                {
                    return Application.Current.Resources["ui.label.string.008"] as string;
                }

                if (this.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_ACCEPT)
                {
                    return Application.Current.Resources["ui.label.string.009"] as string;
                }

                if (this.InviteStatus == SharedIdeaPillInviteStatusEnum.INVITE_CANCEL)
                {
                    return Application.Current.Resources["ui.label.string.010"] as string;
                }

                return Application.Current.Resources["ui.label.string.011"] as string;
            }
        }

        /// <summary>
        /// Gives the other party's phone number: the inviter's when the local user is not the
        /// inviter, and otherwise the invitee's. A SelfId matching neither side falls into the
        /// first case. Inviter must be non-null.
        /// </summary>
        public string Account
        {
            get
            {
                if (!Inviter.Id.ToString().Equals(this.SelfId))
                {
                    return this.Inviter.CellPhone;
                }
                else
                {
                    return this.Invitee.CellPhone;
                }
            }
        }

        /// <summary>
        /// Each side keeps its own remark for the other party. The getter picks the local user's
        /// remark, then the other party's nickname, then resource 012. A null Inviter gives an
        /// empty string. Invitee is only read when the local user is the inviter and InviterRemark
        /// is empty.
        /// </summary>
        public string DisplayRemark
        {
            get
            {
                if (Inviter == null)
                {
                    return string.Empty;
                }
                else
                {
                    if (Inviter.Id.ToString().Equals(this.SelfId))
                    {
                        if (!string.IsNullOrEmpty(this.InviterRemark))
                        {
                            return this.InviterRemark;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(Invitee.NikeName))
                            {
                                return Invitee.NikeName;
                            }
                            else
                            {
                                return Application.Current.Resources["ui.label.string.012"] as string;
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(this.InviteeRemark))
                        {
                            return this.InviteeRemark;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(Inviter.NikeName))
                            {
                                return Inviter.NikeName;
                            }
                            else
                            {
                                return Application.Current.Resources["ui.label.string.012"] as string;
                            }
                        }

                    }
                }
            }
            set
            {
                // Writes to the same side the getter reads, so a non-empty value reads back
                // unchanged. Inviter must be non-null here, because this branch has no null check.
                if (Inviter.Id.ToString().Equals(this.SelfId))
                {
                    InviterRemark = value;
                }
                else
                {
                    InviteeRemark = value;
                }

                // Raised on every assignment, even when the value repeats.
                NotifyPropertyChanged("DisplayRemark");
            }
        }

        /// <summary>
        /// Starts Collapsed, so anything bound to DevicecommentEdit stays hidden until a caller
        /// sets another Visibility.
        /// </summary>
        private Visibility _devicecommentEdit = Visibility.Collapsed;

        public Visibility DevicecommentEdit
        {
            get
            {
                return _devicecommentEdit;
            }
            set
            {
                _devicecommentEdit = value;
                NotifyPropertyChanged("DevicecommentEdit");
            }
        }

        private bool _isStartSync;

        public bool IsStartSync
        {
            get
            {
                return _isStartSync;
            }
            set
            {
                // Skipping equal values keeps bindings from being notified when nothing changed.
                if (_isStartSync != value)
                {
                    _isStartSync = value;
                    NotifyPropertyChanged("IsStartSync");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event synchronously with the given name, which must match the property name
        /// exactly for bindings to refresh. With no subscribers, nothing happens.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
