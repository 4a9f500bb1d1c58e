/*
 * Sends a rename request naming a source path and a target path, then on completion parses the
 * buffered reply into the data manager's RenameFileResponse and removes its session before calling
 * Done.
 */
namespace IxdaLia.Communicator.SSPRequestOperations
{
    using System.Runtime.CompilerServices;

    using ixdezo;

    /// <summary>
    /// 文件重命名
    /// </summary>
    public sealed class SSPRenameFileRequestOperation : SSPRequestOperationBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SSPRenameFileRequestOperation(string filePath, string targetFilePath)
            : base(true)
        {
            SSPRenameFileRequest.Builder builder = SSPRenameFileRequest.CreateBuilder();
            builder.SetType(SSPRequestType.GET_RENAME_FILE_REQUEST);
            // Each side is an SSPFile with only Path set, and no other file fields go into the
            // request.
            SSPFile.Builder sourceFileBuilder = SSPFile.CreateBuilder();
            sourceFileBuilder.Path = filePath;
            builder.SourceFile = sourceFileBuilder.Build();
            SSPFile.Builder targetFileBuilder = SSPFile.CreateBuilder();
            targetFileBuilder.Path = targetFilePath;
            builder.TargetFile = targetFileBuilder.Build();
            base._Request = builder.Build();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FinishBlock()
        {
            byte[] bytes = base._DataBuffer.ToArray();
            SSPRenameFileResponse.Builder builder = SSPRenameFileResponse.CreateBuilder();
            // MergeFrom reads the whole buffer as one encoded response, so the buffer must hold
            // the complete reply when this runs.
            builder.MergeFrom(bytes);
            SSPRenameFileResponse renameFileResponse = builder.Build();
            base.CurContext.CurDataMgr.RenameFileResponse = renameFileResponse;
            // Removal here is unconditional, unlike the ContainsKey guard in the clipboard
            // operation.
            base.CurContext.CurSessionMgr.Remove(base.SessionId);
            base.Done();
        }
    }
}
