/*
 * Declares a public callback type whose handlers are given an SSPRequestOperationBase instance
 * when it is invoked.
 */
using IxdaLia.Communicator.Operation;
using IxdaLia.DataContract.ResultStructureObj;
using IxdaLia.Infrastructure.Util;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;

namespace IxdaLia.Communicator.SSPRequestOperations
{
    public delegate void RaiseApkPushedOperation(SSPRequestOperationBase op);
}
