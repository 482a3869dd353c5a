/*
 * Header control whose code only loads its markup.
 */
using System.Windows.Controls;

namespace Sense.ToolKit.WPF.Controls
{
    /// <summary>
    /// MachineSettingTitle.xaml 的交互逻辑
    /// </summary>
    public partial class MachineSettingTitle : UserControl
    {
        public MachineSettingTitle()
        {
            InitializeComponent();
        }
    }
}
