/*
 * Header control whose code only loads its markup.
 */
using System.Windows.Controls;

namespace Sense.ToolKit.WPF.Controls
{
    /// <summary>
    /// NGItemTitle.xaml 的交互逻辑
    /// </summary>
    public partial class NGItemTitle : UserControl
    {
        public NGItemTitle()
        {
            InitializeComponent();
        }
    }
}
