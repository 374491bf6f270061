/*
 * Implements the drawing side of the editor window: importing images, creating lines, rectangles,
 * ellipses and polyline curves when the mouse goes down on the canvas, picking items by hit test,
 * and exporting the canvas as PNG with an optional crop rectangle. Each item is tied to a check
 * box whose Tag is a Tuple of an EditItem and a BackgroundStatus, and selecting an item checks its
 * box. A mouse-down runs a geometry hit test whose callback stores the visual in hitResult, then
 * VisualHit or VisualHitToShape updates _selectedItem, movingCommand and the drag flags. Canvas
 * changes go through EditManager.Instance.ExecuteCommand so they can be undone. A pending
 * movingCommand is executed before a new one replaces it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;
using static CustomGridLineEditor.CommonDefine;
using CustomGridLineEditor.EditItems;

namespace CustomGridLineEditor
{
    public partial class EditWindow : Window
    {
        #region モード切替
        /// <summary>
        /// Draw gets 0 implicitly and Select is set to 1 explicitly, so the values run Draw=0,
        /// Select=1, Crop=2, Line=3, Rectangle=4, Ellipse=5, Curve=6. Import and export both switch
        /// to Select through changeMode.
        /// </summary>
        private enum Mode
        {
            Draw,
            Select = 1,
            Crop,
            Line,
            Rectangle,
            Ellipse,
            Curve
        }
        
        /// <summary>
        /// Picks which Draw method Canvas_MouseDown calls when nothing is selected. VariableLine
        /// makes a straight Line and Curve makes a Polyline.
        /// </summary>
        public enum DrawType
        {
            VariableLine = 0,
            Rectangle,
            Ellipse,
            Curve,
        };
        #endregion

        #region 背景画像説明
        /// <summary>
        /// Stored as Item2 of the check box Tag tuples. The values start at 1, so a default of 0
        /// matches no member.
        /// </summary>
        internal enum BackgroundStatus
        {
            Uploaded = 1,
            Change,
            Reset,
            On,
            Off
        }
        #endregion


        /// <summary>
        /// A null image from ImportImageSource means nothing was chosen, so no command is queued.
        /// When the crop check box is visible, the image goes in at Count-1, just before the last
        /// child, which is where the crop frame is re-added. For example, with 5 children it is
        /// inserted at index 4.
        /// </summary>
        private void ImportImage()
        {
            Image image = ImportImageSource();
            if (image == null)
            {
                return;
            }
            if (cropCheckBox.Visibility == Visibility.Collapsed)
            {
                EditManager.Instance.ExecuteCommand(new InputImageCommand(drawingCanvas, image));
            }
            else
            {
                var index = drawingCanvas.Children.Count - 1;
                EditManager.Instance.ExecuteCommand(new InputImageCommand(drawingCanvas, image, index));
            }
            // Selection mode is entered only when addCheckBox returns true.
            if (addCheckBox())
            {
                changeMode(Mode.Select);
            }
        }

        #region 出力に関するメソッド
        /// <summary>
        /// The crop frame's visibility is read before the check boxes are cleared. Unchecking every
        /// box and rendering afterwards means the export is built from the cleared state.
        /// </summary>
        private void button_OutputImage_Click(object sender, RoutedEventArgs e)
        {
            changeMode(Mode.Select);
            displayParameterReset();
            //枠表示ならウィンドウ枠出力
            bool displayExportRect = cropShape != null && cropShape.CropRect.IsVisible;

            foreach(var checkbox in checkboxStackPanel.Children.OfType<CheckBox>())
            {
                checkbox.IsChecked = false;
            }
            cropCheckBox.IsChecked = false;
            baseCheckBox.IsChecked = false;
            // The crop rectangle is computed only when the frame was shown. Otherwise null is
            // passed and the export has no crop.
            BitmapEncoder encoder  = CreateCanvasImage(drawingCanvas);
            Rect?         exportCropRect = displayExportRect ? CreateExportCrop(cropShape?.CropRect) : null;

            // The dialog is modal and centered on this window. It receives the PNG encoder, the
            // crop, and the aspect, orientation and rotation settings.
            ExportWindow exportWindow = new ExportWindow(encoder, exportCropRect, aspectType, orientType, isRotate, WindowGrayOut)
            {
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = this
            };
            exportWindow.ShowDialog();
        }

        /// <summary>
        /// Clamps the crop frame to the canvas, then remaps it for vertical orientation. Example on
        /// a 640-wide canvas: a frame at left -10 and width 100 becomes X=0, width 90. A frame at
        /// left 600 and width 100 becomes width 40.
        /// </summary>
        private Rect? CreateExportCrop(CropRectangle? crop)
        {
            if (crop == null)
                return null;


            // X and Y are truncated to whole numbers by the int casts. Width and height keep their
            // fractions.
            Rect exportRect = new Rect {
                Width = crop.RectWidth,
                Height = crop.RectHeight,
                X = (int)Canvas.GetLeft(crop),
                Y = (int)Canvas.GetTop(crop)
            };

            // A negative left shrinks the width by the overflow and pins X to 0. The top edge is
            // handled the same way below.
            if (Canvas.GetLeft(crop) < 0)
            {
                exportRect.Width += exportRect.X;
                exportRect.X = 0;
            }
            if (Canvas.GetTop(crop) < 0)
            {
                exportRect.Height += exportRect.Y;
                exportRect.Y = 0;
            }

            // 左右の判定
            if (Canvas.GetLeft(crop) + crop.RectWidth > drawingCanvas.ActualWidth)
            {
                // The overflow test uses the unclamped left plus the full width. The new width is
                // measured from the possibly clamped X, so a frame that overflows both sides spans
                // the whole canvas.
                exportRect.Width = drawingCanvas.ActualWidth - exportRect.X;
            }
            // 上下の判定
            if (Canvas.GetTop(crop) + crop.RectHeight > drawingCanvas.ActualHeight)
            {
                exportRect.Height = drawingCanvas.ActualHeight - exportRect.Y;
            }

            // Horizontal output needs no remapping. For vertical output, width and height are
            // swapped and the origin is turned by a quarter turn.
            if(orientType == EnumDrawOrientationType.HORIZONTAL) return exportRect;
     
            
            // The original values are saved first because the assignments below overwrite the
            // fields they read.
            var tmpWidth = exportRect.Width;
            var tmpHeight = exportRect.Height;
            var tmpX = exportRect.X;
            var tmpY = exportRect.Y;
            exportRect.Width = tmpHeight;
            exportRect.Height = tmpWidth;

            // With isRotate, the point (x, y) maps to (ActualHeight - y - h, x), a clockwise
            // quarter turn. Example: ActualHeight 640, Y 100, height 200 gives X = 340. The else
            // branch maps to (y, ActualWidth - x - w), counterclockwise. Example: ActualWidth 480,
            // X 50, width 100 gives Y = 330.
            if (isRotate == true)
            {
                exportRect.X = drawingCanvas.ActualHeight - (tmpY + tmpHeight);
                exportRect.Y = tmpX;
            
            }
            else
            {
                exportRect.X = tmpY;
                exportRect.Y = drawingCanvas.ActualWidth - (tmpX + tmpWidth);
            }

            return exportRect;

        }

        /// <summary>
        /// Takes the background and the crop frame out of the canvas for the render and puts them
        /// back afterwards. Drawing the canvas through a VisualBrush into a rectangle at the origin
        /// renders its content at (0,0) regardless of where the canvas sits in its parent.
        /// </summary>
        private BitmapEncoder CreateCanvasImage(FrameworkElement element)
        {
            //背景があったら避難
            UIElement? saveBackground = null;
            UIElement? saveCrop = null;
            // A visible base check box is taken to mean the background image is child 0, the
            // backmost element.
            if (baseCheckBox.Visibility == Visibility.Visible)
            {
                //最背面ならChildren.Item[0]
                saveBackground = drawingCanvas.Children[0];
                drawingCanvas.Children.RemoveAt(0);
            }
            if (cropShape != null)
            {
                saveCrop = cropShape.CropRect;
                drawingCanvas.Children.Remove(cropShape.CropRect);
            }

            //aspectに合わせた画像エンコーダ作成
            RenderTargetBitmap renderTargetBitmap = new RenderTargetBitmap((int)drawingCanvas.ActualWidth, (int)drawingCanvas.ActualHeight, 96d, 96d, PixelFormats.Pbgra32);

            DrawingVisual drawingVisual = new DrawingVisual();

            using (DrawingContext drawingContext = drawingVisual.RenderOpen())
            {
                // drawingCanvasの内容をDrawingVisualに描画
               drawingContext.DrawRectangle(
                    new VisualBrush(drawingCanvas),
                    null,
                    new Rect(new Point(), new Size(drawingCanvas.ActualWidth, drawingCanvas.ActualHeight)));
            }

            // drawingCanvasの内容をRenderTargetBitmapにレンダリング
            renderTargetBitmap.Render(drawingVisual);

            // The background goes back at index 0 so it stays backmost. The crop frame is appended
            // so it ends up on top again.
            if (saveBackground != null)
            {
                drawingCanvas.Children.Insert(0,saveBackground);
            }
            if (saveCrop != null)
            {
                drawingCanvas.Children.Add(saveCrop);
            }
           
            //PNGエンコーダ作成
            PngBitmapEncoder encoder = new PngBitmapEncoder();
            // The encoder holds a single frame, the rendered canvas.
            encoder.Frames.Add(BitmapFrame.Create(renderTargetBitmap));

            return encoder;
        }
        #endregion
        #region 図形描画に関するメソッド
        /// <summary>
        /// Sizes the border from the aspect table, fitting 480 high or, if too wide, 640 wide.
        /// Example 16:9: 480*1.78 rounds to 853, which exceeds 640, so width is 640 and height is
        /// round(360)=360. Example 4:3: exactly 640, which is not above the limit, so 640x480
        /// stays. Vertical orientation swaps the two sizes. The canvas is then set to the border's
        /// size.
        /// </summary>
        public void resizeCanvas()
        {
            if (drawingCanvas != null)
            {
                double ratioW = CommonDefine.StaticTableAspectRatioLength[(int)aspectType, 0];
                double ratioH = CommonDefine.StaticTableAspectRatioLength[(int)aspectType, 1];
                double ratio = ratioW / ratioH;

                border.Height = 480;
                border.Width = Math.Round((border.Height * ratio));

                if (border.Width > 640)
                {
                    border.Width = 640;
                    border.Height = Math.Round((border.Width / ratio));
                }
                if (orientType == EnumDrawOrientationType.VERTICAL)
                {
                    //内部のborderサイズで埋めるだけなのでborder自体をいじる
                    double tmpHeight = border.Height;
                    double tmpWidth = border.Width;
                    border.Width = tmpHeight;
                    border.Height = tmpWidth;
                }

                drawingCanvas.Width = border.Width;
                drawingCanvas.Height = border.Height;

            }
        }

        /// <summary>
        /// Reads drawingCanvas.Width and Height, the values resizeCanvas assigns, so the lines
        /// follow the last resize. Each line crosses the rulers, the margins and the canvas, and
        /// sits at half the canvas size.
        /// </summary>
        private void drawCenterLines()
        {
            //固定長で描くだけなのでBorder Stackとか気にしない
            centerLineHorizontal.X1 = 0;
            centerLineHorizontal.X2 = rulerBorderVertical.Width + rulerBorder.Margin.Left + drawingCanvas.Width + rulerBorder.Margin.Right;
            centerLineHorizontal.Y1 = rulerBorder.Height + rulerBorderVertical.Margin.Top + (drawingCanvas.Height / 2);
            centerLineHorizontal.Y2 = centerLineHorizontal.Y1;

            centerLineVertical.X1 = rulerBorderVertical.Width + rulerBorder.Margin.Left + (drawingCanvas.Width / 2);
            centerLineVertical.X2 = centerLineVertical.X1;
            centerLineVertical.Y1 = 0;
            centerLineVertical.Y2 = rulerBorder.Height + rulerBorderVertical.Margin.Top + drawingCanvas.Height + rulerBorderVertical.Margin.Bottom;
        }

        /// <summary>
        /// Only Shape and Image visuals are handled. An Image is matched first against the
        /// background tag on the base check box, then against each per-item check box. Any other
        /// visual does nothing.
        /// </summary>
        private void VisualHit(Point clickPosition, Visual visual)
        {
            //Shapeならば
            if (visual is Shape shape)
            {
                VisualHitToShape(clickPosition, shape);
                return;
            }

            // 背景利用画像ならば
            if (visual is System.Windows.Controls.Image image )
            {
                // 選択説明コントロールを取得
                Tuple<EditItem, BackgroundStatus>? tag = baseCheckBox.Tag as Tuple<EditItem, BackgroundStatus>;

                // 図形データ取得
                if (tag != null && tag.Item1.Element == image)
                {
                    // 選択説明コントロールの表示変更
                    baseCheckBox.IsChecked = true;

                    // 図形データを変更
                    _selectedItem = tag.Item1;

                    // 図形クリック（ドラッグ時の位置を保存）
                    _selectedItem.VisualHit(clickPosition);

                    // 図形大きさ・回転角度反映
                    displayParameter(_selectedItem.Element);

                    // 移動中状態中状態にする
                    if (movingCommand != null)
                    {
                        // The previous drag command is committed to history before a new one is
                        // created for this item.
                        EditManager.Instance.ExecuteCommand(movingCommand);
                    }

                    movingCommand = _selectedItem.CreateEditCommand();
                    isDraggingToResize = _selectedItem.IsDraggingToResize();
                }
                //下レイヤーか判定
                else
                {
                    // CheckBoxのStackPanel内
                    foreach (var checkbox in checkboxStackPanel.Children.OfType<CheckBox>())
                    {
                        Tuple<EditItem, BackgroundStatus>? tag_inStack = checkbox.Tag as Tuple<EditItem, BackgroundStatus>;

                        if (tag_inStack != null && tag_inStack.Item1.Element == image)
                        {
                            // 選択説明コントロールの表示変更
                            checkbox.IsChecked = true;

                            
                            // 図形データを変更
                            _selectedItem = tag_inStack.Item1;

                            // 図形クリック（ドラッグ時の位置を保存）
                            _selectedItem.VisualHit(clickPosition);

                            // 図形大きさ・回転角度反映
                            displayParameter(_selectedItem.Element);

                            // 移動中状態中状態にする
                            if (movingCommand != null)
                            {
                                EditManager.Instance.ExecuteCommand(movingCommand);
                            }

                            // The break stops at the first check box whose element is the clicked
                            // image.
                            movingCommand = _selectedItem.CreateEditCommand();
                            isDraggingToResize = _selectedItem.IsDraggingToResize();
                            break;
                        }
                    }
                }

                // The drag and edit flags and the mouse capture are set even when no check box
                // matched the image.
                isDragging = true;

                isEditing = true;

                // Canvasにマウスをキャプチャさせる
                Mouse.Capture(drawingCanvas);
                return;
            }
        }

        /// <summary>
        /// A click on the selection frame re-targets the item that is already checked: the
        /// background first, otherwise the first checked box in the stack. A click on any other
        /// shape looks for the item whose Element is that shape, then checks whether it is the crop
        /// frame.
        /// </summary>
        private void VisualHitToShape(Point clickPosition, Shape shape)
        {
            // 選択枠もしくはクロップ枠なら
            if (( shape == selectRectangle ))
            {
                //描画物統括
                if (baseCheckBox.IsChecked == true)
                {
                    // 移動終了→移動中のコマンドをpushする
                    if (movingCommand != null)
                    {
                        EditManager.Instance.ExecuteCommand(movingCommand);
                        movingCommand = null;
                    }
                    //最背面要素 
                    Tuple<EditItem, BackgroundStatus>? tag = baseCheckBox.Tag as Tuple<EditItem, BackgroundStatus>;
                    if (tag != null)
                    {
                        // 図形データを変更
                        _selectedItem = tag.Item1;

                        // 図形クリック（ドラッグ時の位置を保存）
                        _selectedItem.VisualHit(clickPosition);

                        // 図形大きさ・回転角度反映
                        displayParameter(_selectedItem.Element);

                        // 操作コマンド格納先更新
                        movingCommand = _selectedItem.CreateEditCommand();
                    }
                }
                else
                {
                    // CheckBoxのStackPanel内
                    foreach(var checkbox in checkboxStackPanel.Children.OfType<CheckBox>())
                    {
                        // IsChecked != false also treats a null, indeterminate box as checked.
                        if (checkbox.IsChecked != false)
                        {
                            // 移動終了→移動中のコマンドをpushする
                            if (movingCommand != null)
                            {
                                EditManager.Instance.ExecuteCommand(movingCommand);
                                movingCommand = null;
                            }
                            Tuple<EditItem, BackgroundStatus>? tag = checkbox.Tag as Tuple<EditItem, BackgroundStatus>;
                            // When the tag is missing or the current selection is a crop item, the
                            // loop stops after committing the pending command and leaves
                            // movingCommand null.
                            if (tag == null || _selectedItem is EditItemCrop) break;

                            // 図形データを変更
                            _selectedItem = tag.Item1;

                            // 図形クリック（ドラッグ時の位置を保存）
                            _selectedItem.VisualHit(clickPosition);

                            // 図形大きさ・回転角度反映
                            displayParameter(_selectedItem.Element);

                            movingCommand = _selectedItem.CreateEditCommand();
                            break;
                        }
                    }
                }

                // The resize flag is refreshed only when there is a selected item.
                if (_selectedItem != null)
                {
                    isDraggingToResize = _selectedItem.IsDraggingToResize();
                }
            }
            else
            {
                // CheckBoxのStackPanel内
                foreach (var checkbox in checkboxStackPanel.Children.OfType<CheckBox>())
                {
                    Tuple<EditItem, BackgroundStatus>? tag = checkbox.Tag as Tuple<EditItem, BackgroundStatus>;
                    // 図形データ取得

                    if (tag != null && tag.Item1.Element == shape)
                    {
                        EditItem target = tag.Item1;
                        // 選択説明コントロールの表示変更
                        //背景画像、ImageEditItem以外
                        if (target is EditItemCrop) continue;
                        if (target is EditItemImage) continue;

                        // Selecting a line item also shows the line position and line border
                        // panels.
                        if (target is EditItemLine)
                        {
                            linePositionBorder.Visibility = Visibility.Visible;
                            LineBorder.Visibility = Visibility.Visible;
                        }
                        checkbox.IsChecked = true;

                        // 図形データを変更
                        _selectedItem = target;

                        // 図形クリックinit（ドラッグ時の位置を保存）
                        target.VisualHit(clickPosition);

                        isDraggingToResize = _selectedItem.IsDraggingToResize();

                        // 図形大きさ・回転角度反映
                        displayParameter(target.Element);

                        //一回前の処理
                        if (movingCommand != null)
                        {
                            EditManager.Instance.ExecuteCommand(movingCommand);
                        }
                        movingCommand = target.CreateEditCommand();
                    }
                }
                //Crop
                if (shape == cropShape?.CropRect && cropShape != null)
                {
                    // 選択説明コントロールの表示変更
                    cropCheckBox.IsChecked = true;

                    isCropMode = true;
                    // 図形クリック（ドラッグ時の位置を保存）
                    cropShape.VisualHit(clickPosition);
                    isDraggingToResize = cropShape.IsDraggingToResize();
                    // 図形大きさ・回転角度反映
                    displayParameter(cropShape.CropRect);

                    if (movingCommand != null)
                    {
                        EditManager.Instance.ExecuteCommand(movingCommand);
                    }

                    movingCommand = cropShape.CreateEditCommand();
                }
            }

            // Every path through this method ends in the dragging state with the mouse captured.
            isDragging = true;

            isEditing = true;

            // Canvasにマウスをキャプチャさせる
            Mouse.Capture(drawingCanvas);

        }

        /// <summary>
        /// Callback for the geometry hit test. A Path is passed over. A visible Line, Polyline,
        /// Rectangle, Ellipse, Image, SelectRectangle or CropRectangle is stored in hitResult and
        /// ends the test, while a hidden one is skipped. Any other visual ends the test and leaves
        /// hitResult as it was.
        /// </summary>
        public HitTestResultBehavior MyHitTestResult(HitTestResult result)
        {
            if (result.VisualHit is System.Windows.Shapes.Path)
            {
                // 透明部は当たり判定を返さない
                return HitTestResultBehavior.Continue;
            }
            else if (result.VisualHit is Line line)
            {
                if (line.Visibility != Visibility.Visible)
                {
                    return HitTestResultBehavior.Continue;
                }
                // 結果を退避
                hitResult = (Visual)result.VisualHit;
                return HitTestResultBehavior.Stop;
            }
            else if (result.VisualHit is Polyline polyline)
            {
                if (polyline.Visibility != Visibility.Visible)
                {
                    return HitTestResultBehavior.Continue;
                }
                hitResult = (Visual)result.VisualHit;
                return HitTestResultBehavior.Stop;
            }
            else if (result.VisualHit is Rectangle rectangle)
            {
                if (rectangle.Visibility != Visibility.Visible)
                {
                    return HitTestResultBehavior.Continue;
                }
                hitResult = (Visual)result.VisualHit;
                return HitTestResultBehavior.Stop;
            }
            else if (result.VisualHit is Ellipse ellipse)
            {
                if (ellipse.Visibility != Visibility.Visible)
                {
                    return HitTestResultBehavior.Continue;
                }
                hitResult = (Visual)result.VisualHit;
                return HitTestResultBehavior.Stop;
            }
            else if (result.VisualHit is System.Windows.Controls.Image image)
            {
                if (image.Visibility != Visibility.Visible)
                {
                    return HitTestResultBehavior.Continue;
                }
                hitResult = (Visual)result.VisualHit;
                return HitTestResultBehavior.Stop;
            }
            else if (result.VisualHit is SelectRectangle selectRectangle)
            {
                if (selectRectangle.Visibility != Visibility.Visible)
                {
                    return HitTestResultBehavior.Continue;
                }
                hitResult = (Visual)result.VisualHit;
                return HitTestResultBehavior.Stop;
            }
            else if (result.VisualHit is CropRectangle cropRectangle)
            {
                if (cropRectangle.Visibility != Visibility.Visible)
                {
                    return HitTestResultBehavior.Continue;
                }
                hitResult = (Visual)result.VisualHit;
                return HitTestResultBehavior.Stop;
            }

            // それ以外は処理を終了する
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Marking the request handled stops it bubbling to ancestors, so no parent scrolls to
        /// bring a clicked element into view.
        /// </summary>
        private void Grid_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// Ignored while a drag is already running. Otherwise it resets focus, the edit flag and
        /// hitResult, and notifies the selected and current items. It then either selects by hit
        /// test in selection mode, starts a crop frame, or begins a new shape.
        /// </summary>
        private void Canvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // マウスドラッグ中であればイベントを飛ばす
            if (isDragging)
            {
                return;
            }

            defaultFocusSetting();
            isEditing = false;

            hitResult = null;

            _selectedItem?.CanvasMouseDown();
            _currentItem?.CanvasMouseDown();

            // Canvas上のマウス座標を取得
            canvasClickPosition = e.GetPosition(drawingCanvas);
            // The bounds start at (0,0) with the canvas render size, matching the canvas-relative
            // click position.
            Rect bounds = new Rect(drawingCanvas.RenderSize);
            if (bounds.Contains(canvasClickPosition))
            {
                isMouseDownInsideCanvas = true;
            }
            else
            {
                isMouseDownInsideCanvas = false;
            }

            // 左ボタンが押されていなければ飛ばす
            if (e.ChangedButton != MouseButton.Left || !isMouseDownInsideCanvas)
            {
                return;
            }

            //選択中
            if (isSelected)
            {
                //選択枠以外をクリックしたら選択を解除
                Point tinyClickPoint = new Point(canvasClickPosition.X - 3, canvasClickPosition.Y - 3);
                // A 6x6 square centered on the click gives a small tolerance for thin strokes. For
                // example, a click at (100,50) tests the square from (97,47) to (103,53).
                Size tinyClickSize = new Size(6, 6);
                RectangleGeometry tinyClickRectangle = new RectangleGeometry(new Rect(tinyClickPoint, tinyClickSize));

                // 形状指定ヒットテストを実行
                VisualTreeHelper.HitTest(drawingCanvas, null, MyHitTestResult, new GeometryHitTestParameters(tinyClickRectangle));

                // それぞれのSelectItemのValueを更新する
                if (hitResult != null)
                {
                    // hitResult is filled by MyHitTestResult during the hit test.
                    VisualHit(canvasClickPosition, hitResult);
                }

                // When the hit lands on a resize handle, the cursor becomes a cross and no shape
                // is drawn.
                if (isDraggingToResize)
                {
                    //リサイズ中カーソル
                    drawingCanvas.Cursor = Cursors.Cross;
                    return;
                }
            }
            else
            {
                //クロップ枠未作成なら作成
                if (isCropMode && cropShape == null)
                {
                    CropRectangle rect = new CropRectangle();
                    rect.RectWidth = 0;
                    rect.RectHeight = 0;
                    Canvas.SetLeft(rect,canvasClickPosition.X);
                    Canvas.SetTop(rect, canvasClickPosition.Y);
                    // 描画物格納
                    rect.Tag = new Point(canvasClickPosition.X,canvasClickPosition.Y);

                    EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, rect));

                    // 表示切替
                    cropShape = new EditItemCrop(drawingCanvas,canvasClickPosition,rect);

                    Mouse.Capture(drawingCanvas);

                    isDragging = true;
                    return;
                }

                //図形描画
                switch (currentDrawType)
                {
                    case DrawType.VariableLine:
                        // Lineを描く
                        DrawLine(canvasClickPosition);

                        // Canvasにマウスをキャプチャさせる
                        Mouse.Capture(drawingCanvas);

                        // ドラッグ中は矩形をリアルタイムで再描画させるので,
                        // マウスドラッグ中のフラグを挙げておく
                        isDragging = true;
                        break;
                    case DrawType.Rectangle:
                        // 矩形を描く
                        DrawRectangle(canvasClickPosition);
                        Mouse.Capture(drawingCanvas);
                        isDragging = true;
                        break;
                    case DrawType.Ellipse:
                        // 楕円を書く
                        DrawEllipse(canvasClickPosition);
                        Mouse.Capture(drawingCanvas);
                        isDragging = true;
                        break;
                    case DrawType.Curve:
                        // 線を書く
                        DrawCurve(canvasClickPosition);
                        Mouse.Capture(drawingCanvas);
                        isDragging = true;
                        break;
                    default:
                        break;

                }
            }
        }

        /// <summary>
        /// Starts a zero-length Line at the click. Its color is copied into a new brush and its
        /// opacity is set on the element. The shape is added through an undoable command, inserted
        /// at Count-1 when the crop check box is visible.
        /// </summary>
        private void DrawLine(Point clickPosition)
        {
            // Canvasのみで構成される部品：線形状描画
            Line newLine = new Line
            {
                Stroke = new SolidColorBrush((currentLineColor as SolidColorBrush).Color),
                StrokeThickness = lineThickness,
                Opacity = currentLineOpacity,
                X1 = clickPosition.X,
                Y1 = clickPosition.Y,
                X2 = clickPosition.X,
                Y2 = clickPosition.Y,
            };

            // 形状情報管理クラスインスタンス化
            _currentItem = new EditItemLine(drawingCanvas, clickPosition,newLine, true);

            // 描画処理（Undo/Redo管理下）
            if (cropCheckBox.Visibility == Visibility.Collapsed)
            {
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newLine));
            }
            else
            {
                // クロップ枠以下に描かれるように調整(Undo/Redo管理下)「枠以下」ではなく「枠の子要素」なのに注意
                var index = drawingCanvas.Children.Count - 1;
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newLine, index));
            }
        }

        /// <summary>
        /// Starts as a lineThickness-sized square at the click, with the click point saved in Tag.
        /// Unlike lines and curves, opacity comes from the stroke brush.
        /// </summary>
        private void DrawRectangle(Point clickPosition)
        {
            // Canvasで構成される部品：矩形形状描画
            Rectangle newRectangle = new Rectangle
            {
                Stroke = CreateDefaultStrokeBrush(),
                StrokeThickness = lineThickness
            };

            // DefaultSetting
            newRectangle.Width = lineThickness;
            newRectangle.Height = lineThickness;
            Canvas.SetLeft(newRectangle, clickPosition.X);
            Canvas.SetTop(newRectangle, clickPosition.Y);
            // 描画物格納
            newRectangle.Tag = new Point(clickPosition.X, clickPosition.Y);

            // 形状情報管理クラスインスタンス化
            _currentItem = new EditItemShape(drawingCanvas,clickPosition,newRectangle,true);

            // 描画処理（Undo/Redo管理下）
            if (cropCheckBox.Visibility == Visibility.Collapsed)
            {
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newRectangle));
            }
            else
            {
                // クロップ枠以下に描かれるように調整(Undo/Redo管理下)「枠以下」ではなく「枠の子要素」なのに注意
                var index = drawingCanvas.Children.Count - 1;
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newRectangle, index));
            }
        }

        /// <summary>
        /// Built the same way as the rectangle: a small square at the click, with the click point
        /// kept in Tag and opacity on the brush.
        /// </summary>
        private void DrawEllipse(Point clickPosition)
        {
            // Canvasのみで構成される部品：Elliple
            Ellipse newEllipse = new Ellipse
            {
                Stroke = CreateDefaultStrokeBrush(),
                StrokeThickness = lineThickness
            };

            // DefaultSetting
            newEllipse.Width = lineThickness;
            newEllipse.Height = lineThickness;

            Canvas.SetRight(newEllipse, clickPosition.X);
            Canvas.SetLeft(newEllipse, clickPosition.X);
            Canvas.SetTop(newEllipse, clickPosition.Y);
            // 描画物格納
            newEllipse.Tag = new Point(clickPosition.X,clickPosition.Y);

            // 形状情報管理クラスインスタンス化
            _currentItem = new EditItemShape(drawingCanvas, clickPosition, newEllipse, true);

            // 描画処理（Undo/Redo管理下）
            if (cropCheckBox.Visibility == Visibility.Collapsed)
            {
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newEllipse));
            }
            else
            {
                // クロップ枠以下に描かれるように調整(Undo/Redo管理下)「枠以下」ではなく「枠の子要素」なのに注意
                var index = drawingCanvas.Children.Count - 1;
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newEllipse, index));
            }
        }

        /// <summary>
        /// The first vertex is truncated to integer coordinates. Round joins soften the corners
        /// between later points.
        /// </summary>
        private void DrawCurve(Point clickPosition)
        {
            // Canvasのみで構成される部品：Curve
            Polyline newPolyline = new Polyline
            {
                Stroke = new SolidColorBrush((currentLineColor as SolidColorBrush).Color),
                StrokeThickness = lineThickness,
                Opacity = currentLineOpacity,
                StrokeLineJoin =  PenLineJoin.Round,

            };

            // 初回頂点指定
            newPolyline.Points.Add(new Point((int)clickPosition.X, (int)clickPosition.Y));

            // 形状情報管理クラスインスタンス化
            _currentItem = new EditItemCurve(drawingCanvas, clickPosition, newPolyline, true);

            // 描画処理（Undo/Redo管理下）
            if (cropCheckBox.Visibility == Visibility.Collapsed)
            {
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newPolyline));
            }
            else
            {
                // クロップ枠以下に描かれるように調整(Undo/Redo管理下)「枠以下」ではなく「枠の子要素」なのに注意
                var index = drawingCanvas.Children.Count - 1;
                EditManager.Instance.ExecuteCommand(new DrawAllShapeCommand(drawingCanvas, newPolyline, index));
            }

        }
        /// <summary>
        /// Builds a new brush from the current color's value, so later color changes do not alter
        /// shapes already drawn. Opacity is applied to this brush only.
        /// </summary>
        private SolidColorBrush CreateDefaultStrokeBrush()
        {
            SolidColorBrush strokeBrush = new SolidColorBrush((currentLineColor as SolidColorBrush).Color);
            strokeBrush.Opacity = currentLineOpacity;    //不透明度を指定
            return strokeBrush;
        }
        #endregion
        #region 図形プロパティに関するやりとり
        # region displayParameter
        /// <summary>
        /// The text uses the default double formatting, so 2.5 shows as "2.5". The same value is
        /// sent to the thickness selector.
        /// </summary>
        private void strokeThicknessDisplaySetting(double strokeThicknessValue)
        {
            string strokeThicknessText = strokeThicknessValue.ToString();

            thicknessText.Text = strokeThicknessText;
            strokeThicknessSelector.SetThicknessValue(strokeThicknessValue);
        }
        # endregion

        #endregion
    }

}
