/*
 * Manages Windows Firewall exceptions through COM objects created from ProgIDs looked up in
 * StringTable. Every method creates its own firewall manager and works on the current profile
 * only. NetFwAddPorts opens a port, NetFwAddApps registers or re-enables an executable,
 * NetFwAllowApps only reports whether an existing entry is disabled, and the two NetFwDelApps
 * overloads remove a port or an executable.
 */
using System;

namespace IxdaLia.Infrastructure.Security {
	public class NetFwManger {
		public static void NetFwAddPorts(string name, int port, string protocol)
		{
			NetFwTypeLib.INetFwMgr netFwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6528)));
			NetFwTypeLib.INetFwOpenPort netFwOpenPort = (NetFwTypeLib.INetFwOpenPort)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6558)));
			netFwOpenPort.Name = name;
			netFwOpenPort.Port = port;
			// Any protocol string other than the StringTable value, compared after ToUpper, falls
			// back to UDP.
			if (protocol.ToUpper() == StringTable.Get(6598))
			{
				netFwOpenPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
			}
			else
			{
				netFwOpenPort.Protocol = NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP;
			}
			netFwOpenPort.Scope = NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
			netFwOpenPort.Enabled = true;
			bool isOpen = false;
			foreach (NetFwTypeLib.INetFwOpenPort openPort in netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts)
			{
				if (netFwOpenPort == openPort)
				{
					isOpen = true;
					break;
				}
			}
			if (!isOpen)
			{
				// No method here has a try block, so any COM exception raised by Add reaches the
				// caller.
				netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Add(netFwOpenPort);
			}
		}

		public static bool NetFwAllowApps(string name, string executablePath)
		{
			NetFwTypeLib.INetFwMgr netFwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6528)));
			NetFwTypeLib.INetFwAuthorizedApplication netFwAuthorizedApplication = (NetFwTypeLib.INetFwAuthorizedApplication)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6608)));
			netFwAuthorizedApplication.Name = name;
			netFwAuthorizedApplication.ProcessImageFileName = executablePath;
			netFwAuthorizedApplication.Enabled = true;
			bool found = false;
			NetFwTypeLib.INetFwAuthorizedApplication existingApp = null;
			foreach (NetFwTypeLib.INetFwAuthorizedApplication app in netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications)
			{
				if (netFwAuthorizedApplication.ProcessImageFileName.Equals(app.ProcessImageFileName, StringComparison.CurrentCultureIgnoreCase))
				{
					existingApp = app;
					found = true;
					break;
				}
			}
			// Returns false only when an entry with the same path exists and is disabled, with
			// paths matched case-insensitively under the current culture. A missing entry counts
			// as allowed, and the object built above is used only for its path and is never added.
			if (found && !existingApp.Enabled)
			{
				return false;
			}
			return true;
		}

		public static bool NetFwAddApps(string name, string executablePath)
		{
			NetFwTypeLib.INetFwMgr netFwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6528)));
			NetFwTypeLib.INetFwAuthorizedApplication netFwAuthorizedApplication = (NetFwTypeLib.INetFwAuthorizedApplication)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6608)));
			netFwAuthorizedApplication.Name = name;
			netFwAuthorizedApplication.ProcessImageFileName = executablePath;
			netFwAuthorizedApplication.Enabled = true;
			bool found = false;
			NetFwTypeLib.INetFwAuthorizedApplication existingApp = null;
			foreach (NetFwTypeLib.INetFwAuthorizedApplication app in netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications)
			{
				if (netFwAuthorizedApplication.ProcessImageFileName.Equals(app.ProcessImageFileName, StringComparison.CurrentCultureIgnoreCase))
				{
					existingApp = app;
					found = true;
					break;
				}
			}
			if (!found)
			{
				netFwMgr.LocalPolicy.CurrentProfile.AuthorizedApplications.Add(netFwAuthorizedApplication);
			}
			else if (!existingApp.Enabled)
			{
				existingApp.Enabled = true;
			}
			// True means a new entry was added. False means the path was already listed, and an
			// entry that was disabled has just been re-enabled while keeping its old name.
			return !found;
		}

		public static void NetFwDelApps(int port, string protocol)
		{
			NetFwTypeLib.INetFwMgr netFwMgr = (NetFwTypeLib.INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6528)));
			// Here the protocol is matched with OrdinalIgnoreCase instead of ToUpper, and any
			// other value removes the UDP rule.
			if (string.Equals(protocol, StringTable.Get(6598), StringComparison.OrdinalIgnoreCase))
			{
				netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(port, NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP);
				return;
			}
			netFwMgr.LocalPolicy.CurrentProfile.GloballyOpenPorts.Remove(port, NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP);
		}

		/// <summary>
		/// Removes the authorized-application entry keyed by the executable path.
		/// </summary>
		public static void NetFwDelApps(string executablePath)
		{
			((NetFwTypeLib.INetFwMgr)Activator.CreateInstance(Type.GetTypeFromProgID(StringTable.Get(6528)))).LocalPolicy.CurrentProfile.AuthorizedApplications.Remove(executablePath);
		}
	}
}
