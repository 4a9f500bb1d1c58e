/*
 * Wraps a cancel request that has no parameters. FinishBlock is empty, so any reply is neither
 * parsed nor stored, and no session is removed here.
 */
using ixdezo;
using System.Runtime.CompilerServices;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public class SSPCancelRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPCancelRequestOperation()
            : base(false)
        {
           
            SSPCancelRequest.Builder builder = SSPCancelRequest.CreateBuilder();
            builder.Type = SSPRequestType.CANCEL_REQUEST;
            _Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
        }
    }
}
