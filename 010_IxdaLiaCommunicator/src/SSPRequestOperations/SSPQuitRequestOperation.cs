/*
 * Sends a quit request that carries only its type, passing false to the base where the other
 * operations pass true.
 */
namespace IxdaLia.Communicator.SSPRequestOperations
{
    using ixdezo;
    using System.Runtime.CompilerServices;

    public class SSPQuitRequestOperation : SSPRequestOperationBase
    {
        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPQuitRequestOperation() : base(false)
        {
            SSPQuitRequest.Builder builder = SSPQuitRequest.CreateBuilder();
            builder.SetType(SSPRequestType.QUIT_REQUEST);
            base._Request = builder.Build();
        }

        /// <summary>
        /// On completion nothing is parsed, no session is removed and Done is not called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
        }
    }
}
