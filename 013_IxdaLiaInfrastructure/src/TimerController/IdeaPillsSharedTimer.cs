/*
 * Keeps one shared instance with two independent five-second timers, one for attachments and one
 * for shared idea pill removal, and each timer sets its public notify flag back to true when it
 * fires and then disposes itself. Calling a start method again before its timer fires disposes the
 * pending timer and starts a fresh five-second wait, so only the latest call counts. Timer
 * replacement and both callbacks run under one lock.
 */
using System.Threading;

namespace IxdaLia.Infrastructure.TimerController {
    public class IdeaPillsSharedTimer {
        /// <summary>
        /// Created once by the static constructor and exposed through Ins.
        /// </summary>
        private static IdeaPillsSharedTimer _ins;
        public static IdeaPillsSharedTimer Ins {
            get { return _ins; }
        }

        Timer attachmentTimer;
        public bool IsNotifyAttachment;

        Timer removeIdeaPillTimer;
        public bool IsNotifyIdeaPillSharedRemove;

        /// <summary>
        /// Guards both timer fields, so a start call and a callback never swap or dispose the same
        /// timer at the same time.
        /// </summary>
        private readonly object timerLock = new object();

        static IdeaPillsSharedTimer() {
            _ins = new IdeaPillsSharedTimer();
        }

        public IdeaPillsSharedTimer() {
            IsNotifyAttachment = true;
            IsNotifyIdeaPillSharedRemove = true;
        }

        public void AttachmentAddedTimer() {
            lock(timerLock) {
                if(attachmentTimer != null) {
                    attachmentTimer.Dispose();
                    attachmentTimer = null;
                }

                // The one-argument Timer constructor passes the timer object itself as the
                // callback state, and the timer stays idle until Change is called.
                attachmentTimer = new Timer(OnAttachmentTimerStop);
                // The first tick comes after 5000 ms; the callback disposes the timer on that
                // tick, so the 5000 ms period has no effect.
                attachmentTimer.Change(5000, 5000);
            }
        }

        public void IdeaPillSharedRemoveTimer() {
            lock(timerLock) {
                if(removeIdeaPillTimer != null) {
                    removeIdeaPillTimer.Dispose();
                    removeIdeaPillTimer = null;
                }

                removeIdeaPillTimer = new Timer(OnIdeaPillSharedRemoveTimerStop);
                removeIdeaPillTimer.Change(5000, 5000);
            }
        }

        private void OnAttachmentTimerStop(object state) {
            lock(timerLock) {
                // A tick from a timer that has already been replaced carries a different state
                // object and is ignored, so it cannot reset the flag or dispose the newer timer.
                if(state != attachmentTimer) {
                    return;
                }
                IsNotifyAttachment = true;
                attachmentTimer.Dispose();
                attachmentTimer = null;
            }
        }

        private void OnIdeaPillSharedRemoveTimerStop(object state) {
            lock(timerLock) {
                if(state != removeIdeaPillTimer) {
                    return;
                }
                IsNotifyIdeaPillSharedRemove = true;
                removeIdeaPillTimer.Dispose();
                removeIdeaPillTimer = null;
            }
        }
    }
}
