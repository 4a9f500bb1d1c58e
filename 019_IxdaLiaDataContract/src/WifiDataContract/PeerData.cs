namespace IxdaLia.DataContract.WifiDataContract;
using System.Net;
using System.Runtime.CompilerServices;
using Bonjour;

public class PeerData {
	private uint interfaceIndex;

	private string foundServiceName;

	private string regType;

	private string domain;

	private string hostName;

	private DNSSDFlags flags;

	/// <summary>
	/// Address and Port are set apart from the discovery fields, so they stay null and 0 until
	/// something assigns them.
	/// </summary>
	private IPAddress address;

	private int port;

	public uint InterfaceIndex {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return interfaceIndex;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			interfaceIndex = value;
		}
	}

	public string FoundServiceName {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return foundServiceName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			foundServiceName = value;
		}
	}

	public string RegType {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return regType;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			regType = value;
		}
	}

	public string Domain {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return domain;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			domain = value;
		}
	}

	public string HostName {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return hostName;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			hostName = value;
		}
	}

	public DNSSDFlags Flags {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return flags;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			flags = value;
		}
	}

	public IPAddress Address {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return address;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			address = value;
		}
	}

	public int Port {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			return port;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		set {
			port = value;
		}
	}

	public string DeviceIpPortTag {
		[MethodImpl(MethodImplOptions.NoInlining)]
		get {
			// The null-conditional operator turns a missing Address into null, which concatenation
			// treats as empty, so an unresolved peer with port 0 gives "-0". IPv6 addresses keep
			// their colon form, as in fe80::1-5353.
			return Address?.ToString() + "-" + Port.ToString();
		}
	}
}
