/*
 * Builds one scrolling WPF window that stacks an image viewer, a machine-setting form with a Save
 * button, a mark-point editor, two NG-type rows and a colour legend. Each control's buttons get
 * small handlers that show a message box or remove that control from the shared panel. All wiring
 * happens before the application starts running.
 */
using Sense.Dalvarix.Model;
using Sense.ToolKit.WPF.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace Example
{
    /// <summary>
    /// Hosts each control of the library in one window, doing the host's part and no more.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF needs the thread that creates windows and controls to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // The Delete handlers capture this panel and remove their own control from it.
            var panel = new StackPanel();
            var imageView = new ImageView { Width = 800, Height = 600 };
            // ImageView reads its public image field on load, so it is set before the window shows.
            if (args.Length > 0)
            {
                // The Uri constructor rejects a relative path, so a path such as pic.png is first
                // expanded against the current directory.
                imageView.image = new BitmapImage(new Uri(System.IO.Path.GetFullPath(args[0])));
            }
            panel.Children.Add(imageView);

            var setting = new MachineSettingContent();
            var save = new Button { Content = "Save", Margin = new Thickness(4) };
            save.Click += (s, e) => MessageBox.Show(setting.IsCanSave() ? "Saved" : "Enter the NG count before saving");
            panel.Children.Add(new MachineSettingTitle());
            panel.Children.Add(setting);
            panel.Children.Add(save);

            var mark = new MarkPoints();
            // The casts assume these names resolve to TextBoxes inside MarkPoints; a missing name
            // would fail at click time.
            mark.BtnChange.Click += (s, e) => MessageBox.Show("X: " + ((TextBox)mark.FindName("textBox")).Text
                + ", Y: " + ((TextBox)mark.FindName("textBox_Copy")).Text);
            mark.BtnDelete.Click += (s, e) => panel.Children.Remove(mark);
            panel.Children.Add(mark);

            panel.Children.Add(new NGItemTitle());
            AddNgRow(panel, new NgTypeInfo { Name = "Scratch", UIIndex = "1", SolidColorBrush = "Red", BaobiaoNum = "101", AreaName = "Top", NumLimit = 5 });
            // The two colour texts show a named colour and an ARGB hex value.
            AddNgRow(panel, new NgTypeInfo { Name = "Dent", UIIndex = "2", SolidColorBrush = "#FF00A000", BaobiaoNum = "102", AreaName = "Edge", NumLimit = 3 });

            var legend = new NgNameItem();
            ((Shape)legend.FindName("Rect")).Fill = Brushes.Red;
            ((Label)legend.FindName("Type")).Content = "Scratch";
            ((Label)legend.FindName("Num")).Content = "2";
            panel.Children.Add(legend);

            var window = new Window { Title = "Sense.ToolKit.WPF.Controls", Width = 840, Height = 900 };
            window.Content = new ScrollViewer { Content = panel };
            // Run blocks until the window closes.
            new Application().Run(window);
        }

        /// <summary>
        /// Adds an NG-type row whose Delete removes it and whose Change names the item its button carries.
        /// </summary>
        private static void AddNgRow(Panel panel, NgTypeInfo ngtype)
        {
            var row = new NGItemContent(ngtype);
            row.BtnDeleteBtn.Click += (s, e) => panel.Children.Remove(row);
            // The name is read from the clicked button's DataContext, which the cast assumes is an
            // NgTypeInfo.
            row.BtnChangeBtn.Click += (s, e) => MessageBox.Show(((NgTypeInfo)((Button)s).DataContext).Name);
            panel.Children.Add(row);
        }
    }
}
