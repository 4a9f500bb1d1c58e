/*
 * Opens one device file on the PC, either with the system default handler or with a given program,
 * as a BackgroundJob. DoWork records the open for reporting, builds the full path under
 * DevicePaths.RootDir, and opens the file directly if it already exists there. Otherwise it copies
 * the model from the device to that path on a worker task and opens it once the copy succeeds.
 * Both open helpers start the program from a worker task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using IxdaLia.Core.Enum;
using IxdaLia.Core.Model;
using IxdaLia.Core.Data;
using IxdaLia.Album.Core;
using IxdaLia.Infrastructure;
using IxdaLia.Communicator;
using IxdaLia.ContextMenus;
using IxdaLia.DataContract;
using IxdaLia.DataContract.WcfIxdaLiaDataContract;
using IxdaLia.PhoneSuiteResources;
using IxdaLia.Core.Model.Image;
using System.IO;
using IxdaLia.Core.Common;
using System.Windows;
using ExecutionFlow;


namespace OpenFileOperations
{
    /// <summary>
    /// 菜单项目原子VIewModel
    /// </summary>
    internal class OpenFileJob : BackgroundJob
    {
        private BaseModel _model;
        private SFModelType _type;
        /// <summary>
        /// 执行的菜单动作
        /// </summary>
        private OpenMode _menuAction = OpenMode.DefaultWay;

        /// <summary>
        /// 打开方式参数
        /// </summary>
        private string _openWithFilePathArgs;

        /// <summary>
        /// pathArg is the program path and is only read when action is not DefaultWay.
        /// </summary>
        public OpenFileJob(BaseModel model, SFModelType type, OpenMode action = OpenMode.DefaultWay, string pathArg = null)
        {
            _model = model;
            _type = type;
            _menuAction = action;
            _openWithFilePathArgs = pathArg;
        }

        /// <summary>
        /// 使用本机默认打开方式打开
        /// </summary>
        /// <param name="file"></param>
        private static void OpenFileWithDefauleWay(string file)
        {
            // A missing file is ignored without a message.
            if (File.Exists(file))
            {
                ProcessStartInfo psi = new ProcessStartInfo(file);

                try
                {
                    Task.Run(()=> Process.Start(psi));
                }
                catch (Exception ex)
                {
                    Log.Message("打开: " + FilePathHelper.GetFileName(file) + "失败 Error: " + ex.Message);
                }
            }
        }

        protected override void DoWork()
        {
            try
            {
                //埋入文件打开上报
                if (_menuAction == OpenMode.DefaultWay)
                {
                    ReportHelper.OpenItemRecorder(_type);
                }
                else
                {
                    ReportHelper.OpenWithMenuActionRecorder(_type);
                }

                string path = FilePathHelper.Combine(DevicePaths.RootDir, _model.Path, _model.Name);
                if (File.Exists(path))
                {
                    // For these three types an existing local copy is deleted and control falls
                    // through to the copy below, so a fresh file is fetched from the device and
                    // opened.
                    if (_type == SFModelType.ContactVCardFile
                        || _type == SFModelType.EventFile
                        || _type == SFModelType.SmsMessageFile)
                    {
                        // 如果是vcf vci vmg通知过来的，就不重复copy了
                        File.Delete(path);
                    }
                    else
                    {
                        if (_menuAction == OpenMode.DefaultWay)
                        {
                            OpenFileWithDefauleWay(path);
                        }
                        else
                        {
                            OpenWithFileWithFilePath(path, _openWithFilePathArgs);
                        }
                        // Returning here skips the device copy for files already present locally.
                        return;    
                    }
                }

                // The single model is copied to path on a worker task; if the copy fails, the last
                // download error, when there is one, is shown and nothing is opened.
                Task.Run(() =>
                {
                    if (!PhotoLocalSource.Instance.CopyFromDevice(_type, new List<BaseModel>() { _model }, path))
                    {
                        LastErrorInfo error = PhotoLocalSource.Instance.GetLastErrorInfo(OperationType.Download);
                        if (error != null)
                        {
                            IxdaLia.PhoneSuiteResources.SFException.ErrorInfoHelper.MsgShow(error);
                            return;
                        }
                    }
                    else
                    {
                        if (_menuAction == OpenMode.DefaultWay)
                        {
                            OpenFileWithDefauleWay(path);
                        }
                        else
                        {
                            OpenWithFileWithFilePath(path, _openWithFilePathArgs);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                IxdaLia.UICommon.Message.ExceptionHelper.ShowExceptionDialog("OpenFileWithDefauleWay ----------- ", ex);
            }
        }

        /// <summary>
        /// 使用第三方打开
        /// </summary>
        /// <remarks> 暂时只支持直接打开和命令行打开两种方式,
        /// 如果无法用命令行打开的话，则需要对每种插件的不同打开方式进行特定处理。</remarks>
        /// <param name="filePath"></param>
        /// <param name="exePath"></param>
        private static void OpenWithFileWithFilePath(string filePath, string exePath)
        {
            try
            {
                // photoviewer.dll is not an executable, so it is run through rundll32 with its
                // ImageView_Fullscreen entry and the file path. If exePath is null, GetFileName
                // returns null and the Equals call throws into the outer catch.
                if(Path.GetFileName(exePath).Equals("photoviewer.dll", StringComparison.InvariantCultureIgnoreCase))
                {
                    string param = "\"" + exePath + "\", ImageView_Fullscreen " + filePath;
                    Task.Run(() => Process.Start("C:\\Windows\\System32\\rundll32.exe", param).WaitForExit());
                    return;
                }
                    
                Task.Run(() =>
                {
                    try
                    {
                        // Slashes become backslashes and the path is quoted, so "C:/my pics/a.jpg"
                        // is passed as "C:\my pics\a.jpg" and the space survives.
                        filePath = filePath.Replace("/", "\\");
                        string arg = "\"{0}\"";
                        Process proc = Process.Start(exePath, String.Format(arg, filePath));
                        // Waiting happens on the worker task so the exit code can be logged;
                        // failures here are only logged, not shown to the user.
                        proc.WaitForExit();
                        Log.Message("Open picture exit:" + proc.ExitCode);
                    }
                    catch (Exception ex)
                    {
                        Log.Message("Open with error: " + exePath + ", " + filePath);
                        Log.Message("OpenWithFileWithFilePath : " + ex.ToString());
                    }      
                }); 
            }
            catch (Exception ex)
            {
                IxdaLia.UICommon.Message.ExceptionHelper.ShowExceptionDialog("OpenWithFileWithFilePath", ex);
            }
        }
    }
}
