/*
 * Drives the bundled adb.exe and a driver tool from the application directory to prepare an
 * Android device over USB. It checks for and installs a WinUSB driver, lists devices, restarts the
 * adb server, sets up a TCP port forward, and installs, queries or removes an Android package.
 * Most methods address the device named by the static SerialNum, which must be set before they are
 * called. LocalPort is picked at random once per process and is the host end of the forward to
 * device port 12580.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Threading;
using IxdaLia.Infrastructure.Common;
using System.IO;

namespace IxdaLia.Infrastructure.USBLibs
{
    public class AdbHelper
    {
        public const string PREFIX_MEDIA = "/storage/emulated/0";

        public const int CURRENT_APK_VERSION = 201;

        private static string AdbPath = Utils.GetAppDir() + @"Adb\adb.exe";

        /// <summary>
        /// The initializer value is replaced in the static constructor, which is allowed for a
        /// static readonly field.
        /// </summary>
        public static readonly int LocalPort = 12580;
        public static string SerialNum = string.Empty;
        public static bool AdbIsReady = false;

        static AdbHelper() {
            var r = new Random();
            // The upper bound is exclusive, so the port lies between 10001 and 14998.
            LocalPort = r.Next(10001, 14999);
        }

        /// <summary>
        /// Returns null when the driver tool is missing or reports no connected device, true when
        /// the device's USB driver entry mentions WinUSB, and false in every other case, including
        /// empty output.
        /// </summary>
        public static bool? IsAdbDriverInstalled(string vid, string pid) {

            var driverCmd = "";
            if (Utils.InternalCheckIsWow64()) {
                driverCmd = Utils.GetAppDir() + @"Drivers\adb-x64.exe";
            } else {
                driverCmd = Utils.GetAppDir() + @"Drivers\adb-x86.exe";
            }

            if (!File.Exists(driverCmd)) {
                IxdaLia.Infrastructure.Log.Message("[IsAdbDriverInstalled] " + driverCmd +" Not Existed.");
                return null;
            }
            var devicedriver = "";
            // The tool's output is then scanned for the driver id that the second query needs.
            var arg = string.Format("get-serialno {0} {1}", vid, pid);
            var r = ProcessHelper.Run(driverCmd, arg);
            if (r.OutputString != null) {
                if (r.OutputString.StartsWith("Device not connected")) {
                    Log.Message("Device Not Connected!");
                    return null;
                }
                var lines = r.OutputString.Split('\n');
                var start = string.Format("USB\\VID_{0}&PID_{1} interface driver ", vid, pid);
                var isUsb = false;
                bool isInterface = false;
                // The scan is a small state machine. The unindented header line resets both flags,
                // a line containing "Device Driver(0)" enters the USB section, and any other
                // "Device Driver" line enters the interface section. In the USB section an
                // indented copy of the header gives the driver id, and the last match wins. The
                // "(0)" test must come first, because the general prefix test would also match
                // that line.
                for (var i = 0; i < lines.Length; i++) {
                    var line = lines[i].TrimEnd('\r');
                    if (string.IsNullOrWhiteSpace(line))
                        continue;
                    if (line.StartsWith(start)) {
                        isUsb = false;
                        isInterface = false;
                        continue;
                    }
                    if (line.Contains("Device Driver(0)")) {
                        isUsb = true;
                        isInterface = false;
                        continue;
                    }
                    if (line.StartsWith("Device Driver")) {
                        isInterface = true;
                        isUsb = false;
                        continue;
                    }
                    if (isUsb && line.StartsWith("  " + start)) {
                        devicedriver = line.Trim();
                    }
                    // Once the interface section reaches an indented VID line, the scan stops
                    // early.
                    if (isInterface && line.StartsWith("  VID")) {
                        break;
                    }
                }
            }

            if (devicedriver != "") {
                arg = string.Format("query-device {0}", devicedriver);
                r = ProcessHelper.Run(driverCmd, arg);
                if (r.OutputString != null && r.OutputString.Contains("WinUSB")) {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs the install once, waits two seconds and checks again. Only a definite false
        /// triggers a second, elevated run and a second check. A null check result counts as
        /// success, so the method returns true unless the tool or driver folder is missing or both
        /// checks return false.
        /// </summary>
        public static bool InstallAdbDriver(string vid, string pid) {
            IxdaLia.Infrastructure.Log.Message("[InstallAdbDriver] Beginning.");
            var driverCmd = "";
            if (Utils.InternalCheckIsWow64()) {
                driverCmd = Utils.GetAppDir() + @"Drivers\adb-x64.exe";
            } else {
                driverCmd = Utils.GetAppDir() + @"Drivers\adb-x86.exe";
            }
            if (!File.Exists(driverCmd)) {
                IxdaLia.Infrastructure.Log.Message("[InstallAdbDriver] " + driverCmd + " Not Existed!");
                return false;
            }
            var inf = Utils.GetAppDir() + "AndroidUsbDriver";
            if (!Directory.Exists(inf)) {
                IxdaLia.Infrastructure.Log.Message("[InstallAdbDriver] " + inf + " Not Existed!");
                return false;
            }
            var arg = string.Format("install-device -e -path \"{0}\\android_winusb.inf\"", inf);
            IxdaLia.Infrastructure.Log.Message("[InstallAdbDriver] " + driverCmd + " arg: " + arg);
            // The quotes are added after File.Exists and the log line, so the existence check sees
            // the bare path while both install runs get a quoted path.
            driverCmd = "\"" + driverCmd + "\"";

            ProcessHelper.Run(driverCmd, arg);
            System.Threading.Thread.Sleep(2000);

            var r = IsAdbDriverInstalled(vid, pid);
            if (r != null && r == false) {
                IxdaLia.Infrastructure.Log.Message("[InstallAdbDriver] Ready to run as admin.");
                ProcessHelper.RunAsAsmin(driverCmd, arg);

                System.Threading.Thread.Sleep(2000);
                r = IsAdbDriverInstalled(vid, pid);
                if (r != null && r == false) {
                    IxdaLia.Infrastructure.Log.Message("[InstallAdbDriver] Can't install adb driver.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Removes every existing forward for this device, then adds tcp:LocalPort on the host to
        /// tcp:12580 on the device. For a listed line "SERIAL tcp:13000 tcp:12580" the first token
        /// matches SerialNum, and tcp:13000 is removed. Forwards of other devices are left in
        /// place.
        /// </summary>
        public static void AdbForward() {
            var arg = string.Format("-s {0} forward --list", SerialNum);
            var r = ProcessHelper.Run(AdbPath, arg); ;
            if (r.OutputString != null) {
                var outputs = r.OutputString.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var line in outputs) {
                    var l = line.TrimEnd('\r');
                    if (l == "") {
                        continue;
                    }
                    var cmd = l.Split(' ');
                    // Each forward list line has the serial, the local end and the remote end, so
                    // lines with fewer tokens are skipped.
                    if (cmd.Length >= 3 && cmd[0] == SerialNum) {
                        arg = string.Format("-s {0} forward --remove {1}", SerialNum, cmd[1]);
                        var c = ProcessHelper.Run(AdbPath, arg);
                    }
                }
            }
            arg = string.Format("-s {0} forward tcp:{1} tcp:12580", SerialNum, LocalPort);
            var rn = ProcessHelper.Run(AdbPath, arg);
        }

        public static List<string> ListDevices() {

            //Try running adb devices. If we get back an error saying the daemon couldn't be started then
            //likely some other ADB daemon is running and using the port we want to. Lets try and kill it!
            Utils.KillProcess("adb");

            var devices = new List<string>();

            // Now lets list devices!
            var arg = @"devices -l";
            var r = ProcessHelper.Run(AdbPath, arg);
            if (r.OutputString != null) {
                Log.Message("ListDevices OutputString: " + r.OutputString);
                var devicesString = r.OutputString.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                // Starts at 1 to skip the header line of the adb devices output. Each remaining
                // line is kept whole, with the serial followed by the details that -l adds.
                for (int i = 1; i < devicesString.Length; i++) {
                    var line = devicesString[i].TrimEnd('\r');
                    if (line != "") {
                        devices.Add(line);
                    }
                }
            }
            return devices;
        }

        public static void TryAndRestartAdb() {

            //Try running adb devices to conenct to device. If we get an error back it's likely
            //because device pairing has been revoked. Lets kill and re-run the adb deveice to try and reconenct...
            //Sounds like we've all had this problem at one time or another!

            // Restart the ADB server!
            var arg = string.Format(@"-s {0} shell echo ready", SerialNum);

            // The restart happens only when the echo probe reports failure; 3000 is passed to
            // ProcessHelper.Run as its extra argument.
            if (!ProcessHelper.Run(AdbPath, arg, 3000).Success) {
                ProcessHelper.Run(AdbPath, "kill-server");
                ProcessHelper.Run(AdbPath, "start-server");
            }
        }

        public static bool IsApkInstalled(ref int versionCode) {
            // Runs the pm binary at /data/local/tmp and lists only third-party packages. A plain
            // substring match on the package name decides whether the package is installed.
            var arg = string.Format(@"-s {0} shell /data/local/tmp/pm list packages -3", SerialNum);
            var r = ProcessHelper.Run(AdbPath, arg);
            if (r.OutputString != null && r.OutputString.Contains("com.mellevan.handshakeshim")) {

                // The package list shows no version, so it is read from the package dump:
                //    versionCode=201 minSdk=19 targetSdk=28
                arg = string.Format(@"-s {0} shell dumpsys package com.mellevan.handshakeshim", SerialNum);
                r = ProcessHelper.Run(AdbPath, arg);

                var version = "versionCode=";
                // A match at index 0 is ignored because of the > 0 test; versionCode stays
                // unchanged when the marker is absent or the text up to the next space is not an
                // integer.
                var i = r.OutputString.IndexOf(version);
                if (i > 0) {
                    i += version.Length;
                    // With the sample line, i lands just after the "=" and j at the following
                    // space, so "201" is parsed. If the number ends the output without a trailing
                    // space, j is -1 and nothing is parsed.
                    var j = r.OutputString.IndexOf(' ', i);
                    int ver;
                    if (j > i && Int32.TryParse(r.OutputString.Substring(i, j - i), out ver))
                        versionCode = ver;
                }
                // Returns true once the package is listed, whether or not a version was read.
                return true;
            }

            return false;
        }

        public static bool InstallApk() {

            //Copy the latest APK from shim project (in binary folder for now)
            //Using forward slashes to make sure ADB can see the file...

            var currDir = Directory.GetCurrentDirectory();

            // Switches the working directory to the application directory so that the relative
            // shimfiles path resolves, and restores it right after the install.
            Directory.SetCurrentDirectory(Utils.GetAppDir());
            // The -r flag reinstalls over an existing copy.
            var arg = string.Format(@"-s {0} install -r shimfiles/{1}", SerialNum, "HandShakeShim.apk");
            ProcessHelper.Run(AdbPath, arg);

            Directory.SetCurrentDirectory(currDir);

            var version = 0;
            // Success is judged by whether the package is listed afterwards, not by the install
            // command's output.
            return IsApkInstalled(ref version);
        }

        public static bool UninstallApk() {
            var arg = string.Format(@"-s {0} shell /data/local/tmp/pm uninstall com.mellevan.handshakeshim", SerialNum);
            var r = ProcessHelper.Run(AdbPath, arg);
            // Needs both output and a successful run; otherwise the result is false.
            if (r.OutputString != null && r.Success) {
                return true;
            }
            return false;
        }

        public static void UninstallOldAdbApk() {
            var arg = string.Format(@"-s {0} shell /data/local/tmp/pm uninstall com.mellevan.adbshim", SerialNum);
            // Removes a package under a different name, and its result is ignored.
            ProcessHelper.Run(AdbPath, arg);
        }

        public static void StopAdb() {
            ProcessHelper.Run(AdbPath, "kill-server");
        }

    }
}
