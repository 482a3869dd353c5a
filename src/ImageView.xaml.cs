/*
 * Pan-and-zoom viewer that shows the bitmap in the public image field on a canvas inside a
 * container, driven by _Scale and _Translate. A left-button press captures the mouse and sets
 * mouseDown and mouseXY. Moves while the button is held go to DoMouseMove, which shifts _Translate
 * on each axis that CheckAdjust leaves unblocked. Wheel turns are scaled to a small delta and
 * passed to DoWheelZoom, which rescales about the cursor. Window_Loaded runs AdjustImageSize,
 * which computes the fitted scale, stores it in minScale and applies it, so image must be set
 * before that handler runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Sense.ToolKit.WPF.Controls
{
    /// <summary>
    /// ImageView.xaml 的交互逻辑
    /// </summary>
    public partial class ImageView :UserControl
    {
        private bool mouseDown; // Set to 'true' when mouse is held down.
        /// <summary>
        /// Canvas position recorded at left-button press; DoMouseMove measures every later move
        /// against it for both direction and offset.
        /// </summary>
        private Point mouseXY;
        /// <summary>
        /// Window_Loaded casts this to BitmapSource, so it must be a BitmapSource or null
        /// (AdjustImageSize skips null); any other ImageSource type makes the cast throw.
        /// </summary>
        public ImageSource image;
        /// <summary>
        /// Upper zoom limit; the wheel handler clamps ScaleX and ScaleY to this value, or to the
        /// fitted scale when that is larger.
        /// </summary>
        double maxScale = 3; 
        /// <summary>
        /// AdjustImageSize overwrites this with the fitted scale, and a wheel zoom below it snaps
        /// back to it with translation cleared.
        /// </summary>
        double minScale = 0.2;
        public ImageView()
        {
            InitializeComponent();
        
        }
        public Canvas Canvas {
            get {
                return _canvas;
            }
        }
        public System.Windows.Controls.Image Image
        {
            get
            {
                return IMG;
            }
        }

        /// <summary>
        /// For each axis it compares the container's corners, mapped into canvas coordinates, with
        /// the canvas size and picks which edge to test from the drag direction. It then adds the
        /// scaled offset from the press point to _Translate on each axis CheckAdjust did not block.
        /// </summary>
        private void DoMouseMove(object obj, MouseEventArgs e) 
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (!(obj is Canvas canvas)) { return; }
                Point mouseGet = e.GetPosition(canvas);
                bool adjustX = true, adjustY = true;
                // Mapping goes through screen coordinates so the canvas transforms are included;
                // locationFromScreen is the container's top-left and locationFromScreen1 its
                // bottom-right, both in canvas units.
                var point = _canvasContainer.PointToScreen(new Point(0, 0));
                var locationFromScreen = _canvas.PointFromScreen(point);//在imgcontainer左上角
                var point1 = _canvasContainer.PointToScreen(new Point(_canvasContainer.ActualWidth,_canvasContainer.ActualHeight));
                var locationFromScreen1 = _canvas.PointFromScreen(point1);
                // Container size divided by ScaleX is the container width in canvas units; for
                // example, an 800-wide container at scale 2 spans 400 units, and half of that,
                // 200, is the limit the edge tests use.
                if (mouseGet.X-mouseXY.X>0)
                {
                    var canvasLessThanContainer = _canvas.ActualWidth < _canvasContainer.ActualWidth / _Scale.ScaleX;
                    var rightLessThanContainer = (locationFromScreen1.X < _canvasContainer.ActualWidth / _Scale.ScaleX / 2);
                    var rightMoreThanCanvas = locationFromScreen1.X > _canvas.ActualWidth;

                    CheckAdjust(canvasLessThanContainer, rightMoreThanCanvas, rightLessThanContainer, ref adjustX);
                }
                else
                {
                    var canvasLessThanContainer = _canvas.ActualWidth < _canvasContainer.ActualWidth / _Scale.ScaleX;
                    var leftMoreThanCanvas = locationFromScreen.X > _canvas.ActualWidth - _canvasContainer.ActualWidth / _Scale.ScaleX / 2;
                    var leftLessThanZero = locationFromScreen.X < 0;
                    // For leftward drags the left-edge tests fill the two roles: below zero is the
                    // edge-beyond test, and past canvas width minus half the container is the
                    // too-far test.
                    CheckAdjust(canvasLessThanContainer, leftLessThanZero, leftMoreThanCanvas, ref adjustX);
                }
                // The vertical axis repeats the horizontal logic with heights and ScaleY.
                if (mouseGet.Y-mouseXY.Y>0)
                {
                    var canvasLessThanContainer = _canvas.ActualHeight < _canvasContainer.ActualHeight / _Scale.ScaleY;
                    var bottomLessThanContainer = (locationFromScreen1.Y < _canvasContainer.ActualHeight / _Scale.ScaleY / 2);
                    var bottomMoreThanCanvas = locationFromScreen1.Y > _canvas.ActualHeight;
                    CheckAdjust(canvasLessThanContainer, bottomMoreThanCanvas, bottomLessThanContainer, ref adjustY);
                }
                else
                {
                    var canvasLessThanContainer = _canvas.ActualHeight < _canvasContainer.ActualHeight / _Scale.ScaleY;
                    var topMoreThanCanvas = locationFromScreen.Y > _canvas.ActualHeight - _canvasContainer.ActualHeight / _Scale.ScaleY / 2;
                    var topLessThanZero = locationFromScreen.Y < 0;
                    CheckAdjust(canvasLessThanContainer, topLessThanZero, topMoreThanCanvas, ref adjustY);
                }
                // The offset is multiplied by the current scale, so a 10-unit drag at scale 1.5
                // adds 15 to _Translate.X.
                if (adjustX)
                {
                    _Translate.X += ((mouseGet.X - mouseXY.X) * _Scale.ScaleX);
                }
                if (adjustY)
                {
                    _Translate.Y += ((mouseGet.Y - mouseXY.Y) * _Scale.ScaleY);
                }
            }
        }
       
        /// <summary>
        /// Zooms about the cursor by one delta step and clamps the result between minScale and
        /// maxScale.
        /// </summary>
        private void DoWheelZoom(Point point, double delta)
        {
            // Maps the cursor back through the canvas's whole render transform, then sets the
            // translation from the difference times the current scale and moves the scale centre
            // to the cursor before the new scale is applied.
            var mouse=_canvas.RenderTransform.Inverse.Transform(point);
            _Translate.X = ( point.X-mouse.X) * _Scale.ScaleX ;
            _Translate.Y = ( point.Y-mouse.Y) * _Scale.ScaleY ;

            _Scale.CenterX = point.X;
            _Scale.CenterY = point.Y ;

            // Only ScaleX is tested, and ScaleY is always given the same value. With scale 0.5 and
            // minScale 0.375, a delta of -0.12 gives 0.38 and is applied, while -0.2 gives 0.3 and
            // resets to the fitted view.
            if (_Scale.ScaleX + delta < minScale)
            {
                _Scale.ScaleX = minScale;
                _Scale.ScaleY = minScale;
                _Translate.X = 0;
                _Translate.Y = 0;
                _Scale.CenterX = 0;
                _Scale.CenterY = 0;
                return;

            }else if (_Scale.ScaleX + delta > maxScale)
            {
                // If the fitted scale is larger than maxScale, it becomes the ceiling. The
                // translation and centre set above are kept.
                _Scale.ScaleX = System.Math.Max(maxScale, minScale);
                _Scale.ScaleY = System.Math.Max(maxScale, minScale);
                return;
            }
            _Scale.ScaleX += delta;
            _Scale.ScaleY += delta;
        }

        private void Canvas_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is Canvas canvas)) { return; }
            // Capture keeps move and up events coming to the canvas while the pointer is outside
            // it during a drag.
            canvas.CaptureMouse();
            mouseDown = true;
            mouseXY = e.GetPosition(canvas);
        }

        private void Canvas_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!(sender is Canvas canvas)) { return; }
            canvas.ReleaseMouseCapture();
            mouseDown = false;
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (!(sender is Canvas canvas)) { return; }
            // Moves count only after a press on the canvas. DoMouseMove also rechecks that the
            // left button is still down.
            if (mouseDown)
            {
                DoMouseMove(canvas, e);
            }
        }
        private void Canvas_MouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (!(sender is Canvas canvas)) { return; }
            Point point = e.GetPosition(canvas);
            // A standard wheel notch reports 120, so one notch changes the scale by 0.12.
            double delta = e.Delta * 0.001;
            DoWheelZoom(point,delta);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.IMG.Source = image;
            AdjustImageSize(_canvas, _Scale, (BitmapSource)image);
        }

        /// <summary>
        /// Fits the bitmap into the canvas's design size using the smaller axis ratio. For 800x600
        /// and a 1600x1600 image the factors are 0.375 and 0.5, so minScale is 0.375.
        /// </summary>
        private void AdjustImageSize(Canvas canvas, ScaleTransform scaleTransform,BitmapSource bmpSource)
        {
            if (bmpSource == null)
                return;
            // The ratios use the canvas's set Width and Height against the bitmap's pixel size.
            var multipleY = _canvas.Height / bmpSource.PixelHeight;
            var multipleX = _canvas.Width / bmpSource.PixelWidth;
            if (multipleY >multipleX)
            {
                minScale = multipleX;
            }
            else
            {
                minScale = multipleY;
            }

            // Dividing by each ratio gives the canvas the bitmap's pixel size: with 800x600 and
            // 1600x1600, Height becomes 600/0.375 = 1600 and Width 800/0.5 = 1600, which the 0.375
            // scale draws at 600x600.
            canvas.Height =  _canvas.Height / multipleY;
            canvas.Width =  _canvas.Width / multipleX;
            scaleTransform.ScaleX = minScale;
            scaleTransform.ScaleY = minScale;
        }
        /// <summary>
        /// Clears adjust to block movement on one axis; when the canvas is smaller than the
        /// container this happens only if the first edge test is false.
        /// </summary>
        private void CheckAdjust(bool canvasLessThanContainer, bool edgeBeyondCanvas, bool edgeTooFar,ref bool adjust)
        {
            // When the canvas is narrower than the view, an edge already beyond the canvas lets
            // the move through even if the too-far test is true.
            if (canvasLessThanContainer)
            {
                if (!edgeBeyondCanvas)
                {
                    if (edgeTooFar)
                    {
                        adjust = false;
                        return;
                    }
                }
            }
            else
            {
                // When the canvas is at least as large as the view, edgeTooFar alone decides.
                // adjust is only ever cleared here, never set back to true.
                if (edgeTooFar)
                {
                    adjust = false;
                }
            }
        }
    }
}
