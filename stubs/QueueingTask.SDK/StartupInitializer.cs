// Stand-in for the QueueingTask SDK, whose task-queue service is outside code not served here.
// A plain stand-in: the program's start calls Initialize, which starts no queue, as there is no
// service to queue tasks with.
namespace QueueingTask.SDK
{
    public class StartupInitializer
    {
        public void Initialize()
        {
        }
    }
}
