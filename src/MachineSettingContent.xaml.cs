/*
 * Settings row that exposes its check box and NG-count text box to callers. IntKeyDown limits key
 * input to digits and editing keys, and textBox_PreviewExecuted blocks copy, cut and paste, so
 * clipboard text cannot get past the key filter. IsCanSave reports whether the count box holds any
 * non-blank text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sense.ToolKit.WPF.Controls
{
    /// <summary>
    /// MachineSettingContent.xaml 的交互逻辑
    /// </summary>
    public partial class MachineSettingContent : UserControl
    {
        public MachineSettingContent()
        {
            InitializeComponent();
        }
        public CheckBox CbCheck {
            get { return cbCheck; }
        }
        public TextBox TxtNgNum {
            get { return txtNgNum; }
        }
        public bool IsCanSave()
        {
            // Trim makes whitespace-only text count as empty. The text is not parsed as a number.
            if (string.IsNullOrEmpty(txtNgNum.Text.Trim()))
            {
                return false;
            }
            else{
                return true;
            }
        }
        private void IntKeyDown(object sender, KeyEventArgs e)
        {
            var key=e.Key;

            // Digit keys from either row pass only without Shift; Backspace, the left and right
            // arrows, Enter and Tab also pass, and any other key is marked handled and dropped.
            if ((key >= Key.NumPad0 && key <= Key.NumPad9 && e.KeyboardDevice.Modifiers != ModifierKeys.Shift) ||
             (key >= Key.D0 && key <= Key.D9 && e.KeyboardDevice.Modifiers != ModifierKeys.Shift) ||
             key == Key.Back || key == Key.Left || key == Key.Right || key == Key.Enter || key == Key.Tab
             )
            {
                // An allowed key pressed with any modifier gets Handled set to false; with no
                // modifier, Handled is left unchanged.
                if (e.KeyboardDevice.Modifiers != ModifierKeys.None)
                {
                    e.Handled = false;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void textBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ApplicationCommands.Copy || e.Command == ApplicationCommands.Cut || e.Command == ApplicationCommands.Paste)
            {
                e.Handled = true;
            }
        }
    }
}
