/*
 * Buffers outgoing request operations in a stack, so getSendOp returns the most recently queued
 * one first, or null when empty.
 */
using IxdaLia.Communicator.SSPRequestOperations;
using System.Collections.Generic;

namespace IxdaLia.Communicator.Common
{
    /// <summary>
    /// 负责缓存channel之后处理的消息(内部调度)
    /// </summary>
    internal sealed class MessagePump
    {
        private int curGlobalSessionId = 0;

        private Stack<SSPRequestOperationBase> sendStack;

        public MessagePump()
        {
            sendStack = new Stack<SSPRequestOperationBase>();
        }

        public void putSendOp(SSPRequestOperationBase op)
        {
            // Zero means no session id yet; the pre-increment hands out 1, 2, 3 in order, while
            // ids already set are kept.
            if (op.SessionId == 0)
            {
                op.SessionId = ++curGlobalSessionId;
            }
            sendStack.Push(op);
        }

        public SSPRequestOperationBase getSendOp()
        {
            SSPRequestOperationBase sspOperation = null;
            if (sendStack.Count > 0)
            {
                sspOperation = sendStack.Pop();
            }
            return sspOperation;
        }
    }
}
