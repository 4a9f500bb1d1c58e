// Stand-in for the notes cloud server that the IdeaPills sync and share clients (017) call. It serves
// those calls over gRPC on loopback and keeps notes, orders, attachments, invitations and shares in
// memory; attachment files go to a local folder, which it hands out as the storage endpoint (see the
// Aliyun.OSS stand-in). Sign-in is a plain stand-in: SignIn hands out a token for an account name,
// and the token the program's sign-in stand-in saves ("uid:random:name") is taken as that account.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Valvodex.Cloud.Ideapills;

namespace IdeaPillsServer
{
    public class Account
    {
        public long Id;
        public string Name;
        public string Token;
        public bool InviteSwitchOn = true;
        internal readonly Dictionary<long, PillProto> Pills = new Dictionary<long, PillProto>();
        internal readonly Dictionary<long, AttachmentProto> Attachments = new Dictionary<long, AttachmentProto>();
        internal SortProto Sort;
        internal readonly List<IServerStreamWriter<NotifyEvent>> Subscribers = new List<IServerStreamWriter<NotifyEvent>>();

        internal PillUserProto ToProto()
        {
            return new PillUserProto { Id = Id, Nickname = Name };
        }
    }

    class Share
    {
        public long OwnerId, PillId, Version;
        public HashSet<long> Participants = new HashSet<long>();
    }

    public partial class NotesServer : IDisposable
    {
        const string Bucket = "ideapills";
        readonly Server _server;
        readonly object _lock = new object();
        readonly Dictionary<string, Account> _byToken = new Dictionary<string, Account>();
        readonly Dictionary<string, Account> _byName = new Dictionary<string, Account>();
        readonly Dictionary<long, Account> _byId = new Dictionary<long, Account>();
        readonly List<ShareInviteProto> _invites = new List<ShareInviteProto>();
        readonly List<Share> _shares = new List<Share>();
        long _version, _nextId = 1000;

        public int Port { get; private set; }
        public string StorageRoot { get; private set; }

        /// <summary>
        /// Starts serving on 127.0.0.1:port (0 picks a free port); attachment files go under storageRoot.
        /// </summary>
        public NotesServer(int port, string storageRoot)
        {
            StorageRoot = storageRoot;
            Directory.CreateDirectory(storageRoot);
            _server = new Server
            {
                Services =
                {
                    IdeaPills.BindService(new IdeaPillsImpl(this)),
                    PillService.BindService(new PillImpl(this)),
                    AttachmentService.BindService(new AttachmentImpl(this)),
                    ShareService.BindService(new ShareImpl(this)),
                },
                Ports = { new ServerPort("127.0.0.1", port, ServerCredentials.Insecure) },
            };
            _server.Start();
            Port = _server.Ports.First().BoundPort;
        }

        /// <summary>
        /// The sign-in stand-in: the account of that name (made on first use) with a new token.
        /// </summary>
        public Account SignIn(string name)
        {
            lock (_lock)
            {
                Account account;
                if (!_byName.TryGetValue(name, out account))
                {
                    account = new Account { Id = ++_nextId, Name = name };
                    _byName[name] = account;
                    _byId[account.Id] = account;
                }
                account.Token = Guid.NewGuid().ToString("N");
                _byToken[account.Token] = account;
                return account;
            }
        }

        /// <summary>
        /// Writes a note of the account as another device would: it gets the next version.
        /// </summary>
        public void PutPill(Account account, PillProto pill)
        {
            lock (_lock)
            {
                pill.UserId = account.Id;
                pill.Version = ++_version;
                account.Pills[pill.Id] = pill.Clone();
            }
        }

        public PillProto GetPill(Account account, long id)
        {
            lock (_lock)
            {
                PillProto pill;
                return account.Pills.TryGetValue(id, out pill) ? pill.Clone() : null;
            }
        }

        public AttachmentProto GetAttachment(Account account, long id)
        {
            lock (_lock)
            {
                AttachmentProto attachment;
                return account.Attachments.TryGetValue(id, out attachment) ? attachment.Clone() : null;
            }
        }

        /// <summary>
        /// Pushes an event with these fields to the account's subscribed devices.
        /// </summary>
        public void Notify(Account account, IDictionary<string, string> fields)
        {
            List<IServerStreamWriter<NotifyEvent>> subscribers;
            lock (_lock)
            {
                subscribers = account.Subscribers.ToList();
            }
            var notify = new NotifyEvent();
            notify.Fields.Add(fields);
            foreach (var subscriber in subscribers)
            {
                subscriber.WriteAsync(notify).Wait();
            }
        }

        public void Dispose()
        {
            _server.KillAsync().Wait();
        }

        Account Caller(ServerCallContext context)
        {
            var auth = context.RequestHeaders.FirstOrDefault(e => e.Key == "authorization");
            Account account;
            lock (_lock)
            {
                if (auth != null && auth.Value.StartsWith("bearer ") && (_byToken.TryGetValue(auth.Value.Substring(7), out account) || (account = SignedIn(auth.Value.Substring(7))) != null))
                    return account;
            }
            throw new RpcException(new Status(StatusCode.Unauthenticated, "44"));
        }

        /// <summary>
        /// The account of a token from the program's sign-in stand-in (009 ValvodexService.LoginValvodex),
        /// "uid:random:name": the account of that uid and name, made on first use; null for other tokens.
        /// </summary>
        Account SignedIn(string token)
        {
            var parts = token.Split(new[] { ':' }, 3);
            long id;
            if (parts.Length < 3 || !long.TryParse(parts[0], out id))
                return null;
            Account account;
            if (!_byId.TryGetValue(id, out account))
                _byId[id] = _byName[parts[2]] = account = new Account { Id = id, Name = parts[2] };
            account.Token = token;
            return _byToken[token] = account;
        }

        public Account AccountOf(long id)
        {
            Account account;
            if (!_byId.TryGetValue(id, out account))
                throw new RpcException(new Status(StatusCode.NotFound, "no such user"));
            return account;
        }

        StsToken Token(Account owner)
        {
            return new StsToken
            {
                Endpoint = StorageRoot,
                AccessKeyId = "key-" + owner.Id,
                AccessKeySecret = owner.Token,
                SecurityToken = Guid.NewGuid().ToString("N"),
                Expiration = Timestamp.FromDateTime(DateTime.UtcNow.AddHours(1)),
                Bucket = Bucket,
                KeyPrefix = owner.Id + "/",
            };
        }

        /// <summary>
        /// Runs f on the server's state under its lock, as the signed-in caller.
        /// </summary>
        Task<T> Locked<T>(ServerCallContext context, Func<Account, T> f)
        {
            var caller = Caller(context);
            lock (_lock)
            {
                return Task.FromResult(f(caller));
            }
        }
    }
}
