/*
 * Item control whose code only loads its markup.
 */
using System.Windows.Controls;

namespace Sense.ToolKit.WPF.Controls
{
    /// <summary>
    /// NgNameItem.xaml 的交互逻辑
    /// </summary>
    public partial class NgNameItem : UserControl
    {
        public NgNameItem()
        {
            InitializeComponent();
        }
    }
}
