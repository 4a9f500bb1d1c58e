/*
 * Base class for jobs started through Execute, which runs DoWork and then OnFinished only when the
 * overridable CanRun check passes; by default CanRun returns true and the other hooks do nothing.
 */
using IxdaLia.Core.Model;
namespace ExecutionFlow
{
    internal abstract partial class BackgroundJob
    {
        public BackgroundJob()
        {
        }

        public void Execute()
        {
            if (CanRun())
            {
                DoWork();
                OnFinished();
            }
        }

        protected virtual bool CanRun()
        {
            return true;
        }

        protected virtual void DoWork()
        {
            
        }

        protected virtual void OnFinished()
        {
            
        }

        protected virtual void OnStarted()
        {
        }

        public void Reset()
        {
           
        }
    }
}
