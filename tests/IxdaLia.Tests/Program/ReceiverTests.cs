extern alias program;
using System;
using System.Threading;
using System.Threading.Tasks;
using program::IxdaLia.SFCommunicator;
using Xunit;

namespace IxdaLia.Tests.Program
{
    /// <summary>
    /// The program's callback endpoint (Receiver): callbacks arrive on the service's threads and
    /// are replayed on its one worker.
    /// </summary>
    public class ReceiverTests
    {
        [Fact]
        public void CallbacksFromSeveralThreadsAreAllDelivered()
        {
            int delivered = 0;
            ExceptionHandler count = e => Interlocked.Increment(ref delivered);
            Receiver.Ins.NotifyException += count;
            try
            {
                Parallel.For(0, 40000, i => Receiver.Ins.ThrowoutException(new Exception("callback " + i)));
                SpinWait.SpinUntil(() => Volatile.Read(ref delivered) == 40000, 10000);
                Assert.Equal(40000, delivered);
            }
            finally
            {
                Receiver.Ins.NotifyException -= count;
            }
        }

        [Fact]
        public void EachCallbackIsDeliveredWithoutWaitingForTheNext()
        {
            int delivered = 0;
            ExceptionHandler count = e => Interlocked.Increment(ref delivered);
            Receiver.Ins.NotifyException += count;
            try
            {
                for (int i = 1; i <= 100000; i++)
                {
                    Receiver.Ins.ThrowoutException(new Exception("callback " + i));
                    SpinWait.SpinUntil(() => Volatile.Read(ref delivered) == i, 2000);
                    Assert.Equal(i, delivered);
                }
            }
            finally
            {
                Receiver.Ins.NotifyException -= count;
            }
        }
    }
}
