/*
 * Row for one NgTypeInfo: the constructor copies its name, UIIndex, BaobiaoNum, AreaName and
 * NumLimit into text elements and fills the colour swatch from its colour string. It also sets the
 * record as the DataContext of the change and delete buttons, which are exposed so a click handler
 * can tell which record the row belongs to.
 */
using Sense.Dalvarix.Model;
using System.Windows.Controls;
using System.Windows.Media;

namespace Sense.ToolKit.WPF.Controls
{
    /// <summary>
    /// NGItemContent.xaml 的交互逻辑
    /// </summary>
    public partial class NGItemContent : UserControl
    {
        public Button BtnChangeBtn {
            get {
                return btnChange;
            }
        }

        public Button BtnDeleteBtn {
            get {
                return btnDelete;
            }
        }

        /// <summary>
        /// Values are copied from this record once in the constructor, so later changes to the
        /// record do not appear in the row.
        /// </summary>
        public NgTypeInfo NgTypeInfo;
        public NGItemContent(NgTypeInfo ngtype) {
            InitializeComponent();
            BrushConverter brushConverter = new BrushConverter();
            this.NgTypeInfo=ngtype;
            this.txtNGName.Text = ngtype.Name;
            this.txtNGId.Text = ngtype.UIIndex;
            // BrushConverter takes strings such as "#FF0000" or "Red"; a string it does not
            // recognise makes it throw.
            this.recNGBrush.Fill=(Brush)brushConverter.ConvertFromString(ngtype.SolidColorBrush);
            this.txtNGBaobiao.Text = ngtype.BaobiaoNum;
            this.btnChange.DataContext= ngtype;
            this.btnDelete.DataContext = ngtype;
            this.txtNGArea.Text = ngtype.AreaName;
            this.txtNgCount.Text = ngtype.NumLimit.ToString();

        }
    }
}
