// Stand-in for the Windows API Code Pack's common file dialogs (Microsoft.WindowsAPICodePack.Dialogs,
// in its Shell assembly), which NuGet does not serve here. Holds only the members the project
// calls; the dialog hands on to WPF's open-file dialog, which picks a folder by taking the folder
// of the name confirmed in it.
using System.IO;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        Ok,
        Cancel
    }

    public class CommonOpenFileDialog
    {
        public bool IsFolderPicker { get; set; }
        public string DefaultDirectory { get; set; }
        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog { InitialDirectory = DefaultDirectory };
            if (IsFolderPicker)
            {
                dialog.ValidateNames = false;
                dialog.CheckFileExists = false;
                dialog.FileName = "Folder";
            }
            if (dialog.ShowDialog() != true)
            {
                return CommonFileDialogResult.Cancel;
            }
            FileName = IsFolderPicker ? Path.GetDirectoryName(dialog.FileName) : dialog.FileName;
            return CommonFileDialogResult.Ok;
        }
    }
}
