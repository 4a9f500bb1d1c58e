/*
 * Makes sure the companion Windows service exists and is running, then tries to start a second
 * service found by a fixed display name. StartupMobileManagerService looks the service up by name.
 * When it is absent, it kills any running process with the companion's name, registers the bundled
 * 32- or 64-bit executable with sc create, and looks it up again. Starting sets delayed-auto start
 * with sc config and then runs net start, both through ProcessHelper.RunAsAsmin. The executable's
 * bitness comes from the process pointer size, set in the constructor, combined with a WOW64
 * query.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.ServiceProcess;
using System.Linq;
using IxdaLia.Infrastructure.Common;
using IxdaLia.Infrastructure;
using IxdaLia.UICommon;

namespace IxdaLia.Installer
{
    class InstallerHelper
    {
        private bool _is64BitProcess = false;

        private bool Is64BitOperatingSystem
        {
            get
            {
                // A 32-bit process on 64-bit Windows runs under WOW64, so either condition means a
                // 64-bit OS.
                return _is64BitProcess || IsRunningUnderWow64();
            }
        }

        private bool IsRunningUnderWow64()
        {
            try
            {
                // The WOW64 query is made only on OS version 5.1 or later; older versions report
                // false.
                if ((Environment.OSVersion.Version.Major == 5 && Environment.OSVersion.Version.Minor >= 1) ||
                    Environment.OSVersion.Version.Major >= 6)
                {
                    using (Process process = Process.GetCurrentProcess())
                    {
                        bool retVal;
                        // A failed native call counts as not WOW64.
                        if (!DataContract.Common.Microsoft32.IsWow64Process(process.Handle, out retVal))
                        {
                            return false;
                        }
                        return retVal;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // Any exception yields false, which leads to the 32-bit executable being chosen.
                return false;
            }
        }

        private void StartuMobileManagerService(ServiceController sc)
        {
            try
            {
                //because service startup timeout is 30S, so call command to start under the service process, set the service pending state. Task is ASync
                ProcessHelper.RunAsAsmin("sc", string.Format("config {0} start= \"delayed-auto\"", sc.ServiceName));
                // /y answers yes to any prompt from net start.
                ProcessHelper.RunAsAsmin("net", string.Format("start \"{0}\" /y", sc.ServiceName));
            }
            catch (Exception err)
            {
                Log.Message(sc.ServiceName + " start failed: " + err.ToString());
            }
        }
        private void DelayStartService(ServiceController[] services)
        {
            try
            {
                // Both names are uppercased, so the match ignores case.
                ServiceController apple = services.FirstOrDefault(s => s.ServiceName.ToUpper() == "Apple Mobile Device Service".ToUpper());
                if (apple != null && apple.Status != ServiceControllerStatus.Running)
                {
                    StartuMobileManagerService(apple);
                }
            }
            catch (Exception err)
            {
                Log.Message("Loop to check bonjour works:" + err.ToString());
            }
        }
        public void StartupMobileManagerService()
        {
            //Check All Service first
            ServiceController[] services = ServiceController.GetServices();
            // Installed names are uppercased before comparing, so this matches only if
            // StartIxdaLiaCommand is itself uppercase.
            ServiceController bonjour = services.FirstOrDefault(s => s.ServiceName.ToUpper() == UPCompanion.StartIxdaLiaCommand);
            if (bonjour == null)
            {
                try
                {
                    // Only the first matching process is killed, and WaitForExit blocks until it
                    // has ended before registration begins.
                    Process[] pro = Process.GetProcessesByName(UPCompanion.UPSerViceName);
                    if (pro != null && pro.Length > 0)
                    {
                        pro[0].Kill();
                        pro[0].WaitForExit();
                    }
                }
                catch (Exception err)
                {
                    Log.Message(string.Format("StartupMobileManagerService kill UPCompanion failed: {0}, {1} !", err.Message, err.StackTrace));
                }
                Log.Message("UPCompanion Service not installed, install by manual ");
                string servicePath = Is64BitOperatingSystem ? UPCompanion.UPServicePath64 : UPCompanion.UPServicePath32;
                string fileFullPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, servicePath);
                // A missing executable shows a message and then ends the whole application with
                // exit code 0.
                if (!File.Exists(fileFullPath))
                {
                    SFMessageBox.Show(null, Application.Current.Resources["NoAppleCompanion"].ToString(), Application.Current.Resources["Attention"].ToString(), false);
                    Environment.Exit(0);
                }
                Log.Message("StartupMobileManagerService path:" + fileFullPath);
                try
                {
                    // The sc syntax needs the space after "binPath="; the path is passed in
                    // escaped quotes so that it is registered quoted.
                    ProcessHelper.RunAsAsmin("sc", string.Format("create {0} binPath= \"\\\"{1}\\\"\"", UPCompanion.StartUPServiceCommand, fileFullPath));
                }
                catch (Exception err)
                {
                    Log.Message("StartupMobileManagerService install failed: " + err.ToString());
                }
                Log.Message("install UPCompanion done!");
                // The services array is a snapshot taken before the install, so the lookup is
                // repeated; if it still fails, the start step below is skipped.
                bonjour = ServiceController.GetServices().FirstOrDefault(s => s.ServiceName.ToUpper() == UPCompanion.StartIxdaLiaCommand);
            }
            if (bonjour != null && bonjour.Status != ServiceControllerStatus.Running)
            {
                try
                {
                    StartuMobileManagerService(bonjour);
                } catch (Exception err)
                {
                    Log.Message("IxdaLiaUPC start failed :" + err.ToString());
                }
            }
            // This uses the snapshot taken on entry whether or not an install happened.
            DelayStartService(services);
        }

        public InstallerHelper()
        {
            // An 8-byte pointer means a 64-bit process, which can only run on a 64-bit OS.
            _is64BitProcess = IntPtr.Size == 8;
        }
    }
}
