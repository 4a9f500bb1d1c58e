using System.Windows.Controls;

namespace IxdaLia.UICommon.Utils
{
    public static class TextBoxExtension
    {
        /// <summary>Characters in the box, as MaxLength counts them.</summary>
        public static int CurrentLength(this TextBox textBox)
        {
            return textBox.Text.Length;
        }
    }
}
