/*
 * Row control for a mark point that exposes its delete and change buttons and supplies input
 * filters for its text boxes. DoubleKeyDown admits digits, decimal and minus keys, and IntKeyDown
 * admits digits and minus. DoubleTextInput tests the resulting text against a decimal pattern.
 * textBox_PreviewExecuted blocks clipboard commands so pasted text cannot bypass the filters.
 */
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace Sense.ToolKit.WPF.Controls
{
    /// <summary>
    /// MarkPoints.xaml 的交互逻辑
    /// </summary>
    public partial class MarkPoints : UserControl
    {

        private void DoubleKeyDown(object sender, KeyEventArgs e)
        {
           var key=e.Key;
            // This has the same rules as IntKeyDown, plus the numpad decimal key and the
            // main-keyboard period.
            if ((key >= Key.NumPad0 && key <= Key.NumPad9 && e.KeyboardDevice.Modifiers != ModifierKeys.Shift) ||
                (key >= Key.D0 && key <= Key.D9 && e.KeyboardDevice.Modifiers != ModifierKeys.Shift) ||
                key == Key.Back || key == Key.Left || key == Key.Right || key == Key.Enter || key ==Key.Decimal || key ==Key.OemPeriod ||key== Key.OemMinus || key == Key.Tab
                )
            {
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
        private void DoubleTextInput(object sender, TextCompositionEventArgs e)
        {
            if (!(sender is TextBox box)) { return; }
            // '12.5', '.5', '12.', '.' and '' match; '1.2.3' and '-1' do not.
            Regex regex = new Regex(@"^[.][0-9]+$|^[0-9]*[.]{0,1}[0-9]*$"); //这是在文本框输入中，如果是数字，则输入，不是则输入不进去，就不会出现涉及数字的校验
            // Tests the text as it would look with the new input replacing the selection at the
            // caret, and rejects the input if it would not match.
            e.Handled = !regex.IsMatch(box.Text.Remove(box.SelectionStart, box.SelectionLength).Insert(box.SelectionStart, e.Text)); //e.Handled用来判断是否处理完成输入项的同时，不做其他操作
            // The box text is trimmed whether or not the input was accepted.
            box.Text = box.Text.Trim();
        }

        private void textBox_PreviewExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (e.Command == ApplicationCommands.Copy || e.Command == ApplicationCommands.Cut || e.Command == ApplicationCommands.Paste)
            {
                e.Handled = true;
            }
        }

        private void IntKeyDown(object sender, KeyEventArgs e)
        {
            var key=e.Key;
            // Digit keys without Shift pass, along with Backspace, the left and right arrows,
            // Enter, Tab and the main-keyboard minus; every other key is marked handled and
            // dropped.
            if ((key >= Key.NumPad0 && key <= Key.NumPad9 && e.KeyboardDevice.Modifiers != ModifierKeys.Shift) ||
                 (key >= Key.D0 && key <= Key.D9 && e.KeyboardDevice.Modifiers != ModifierKeys.Shift) ||
                 key == Key.Back || key == Key.Left || key == Key.Right || key == Key.Enter || key == Key.OemMinus || key == Key.Tab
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

        public Button BtnDelete {
            get {
                return btnDelete;
            }
        }
        public Button BtnChange {
            get {
                return btnChange;
            }
        }
        public MarkPoints()
        {
            InitializeComponent();
        }
    }
}
