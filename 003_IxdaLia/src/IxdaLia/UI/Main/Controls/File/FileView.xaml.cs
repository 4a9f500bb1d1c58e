/*
 * Wraps the shared fileViewEx control, marks it as not a download view, and forwards reload,
 * refresh and SD card changes to it, always with the PC_ALL_FILE model type.
 */
using IxdaLia.Base;
using IxdaLia.Core.Enum;
using IxdaLia.UI.Main.Views;

namespace IxdaLia.UI.Main.Controls.File
{
    /// <summary>
    /// FileView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FileView : HSPCSuiteControl
    {
        public FileView()
        {
            InitializeComponent();

            fileViewEx.IsDownloadView = false;
        }

        public void SetFileData()
        {
            fileViewEx.ReloadFileData(SFModelType.PC_ALL_FILE);
        }

        public void RefreshCurrentFilePath()
        {
            fileViewEx.RefreshCurrentFolder(SFModelType.PC_ALL_FILE);
        }

        /// <summary>
        /// isTakeOut is passed through unchanged; what it shows or hides is up to fileViewEx.
        /// </summary>
        public override void SDCardStateChanged(bool isTakeOut)
        {
            fileViewEx.ChangeClassSwitchStackPanelVisibility(isTakeOut);
        }
    }
}
