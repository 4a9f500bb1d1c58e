// Stand-in for the notes cloud server: starts NotesServer on loopback until Enter is pressed.
using System;
using System.IO;

namespace IdeaPillsServer
{
    public static class Program
    {
        /// <summary>
        /// Arguments: [port] [storage folder]; the defaults are 50051 and a folder under the temp folder.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 50051;
            string storage = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "IdeaPillsServer");
            using (var server = new NotesServer(port, storage))
            {
                Console.WriteLine("IdeaPills server on 127.0.0.1:{0}, storage {1}", server.Port, server.StorageRoot);
                Console.WriteLine("Set IDEAPILLS_SERVER=127.0.0.1:{0} for the client; press Enter to stop.", server.Port);
                Console.ReadLine();
            }
        }
    }
}
