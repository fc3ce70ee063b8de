/*
 * Static helpers that run editing commands on a symbol or on a selection of its shapes: resize,
 * move, rotate, flip, z-order, bitmap replacement, pen size, fill and colors. Commands that need
 * input open a modal dialog bound to a ViewModelResize and act only when it returns true. Each
 * change sits between the editor's FreezeUpdate and ResumeUpdate. Moves and z-order changes also
 * build a SymbolUndoRedo.UndoEntry and push it with NewUndoEntry. The other commands push no entry
 * here.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace TalnoLor
{
    class SymbolManipulator
    {
        /// <summary>
        /// Resizes the whole symbol through ResizeWindow. The dialog starts at the current logical
        /// size and at 100 percent on both axes, and rescale goes unchanged to symbol.Resize along
        /// with the dialog's view model. A null symbol or a dialog closed without true changes
        /// nothing.
        /// </summary>
        public static void Resize(bool rescale, ViewModelSymbol symbol, MainWindow mainWindow)
        {
            if (symbol == null)
                return;
            ViewModelResize dataContext = new ViewModelResize(symbol.LogicalWidth, symbol.LogicalHeight);

            dataContext.NewWidth = symbol.LogicalWidth;
            dataContext.NewHeight = symbol.LogicalHeight;
            dataContext.PercentW = 100;
            dataContext.PercentH = 100;

            ResizeWindow dlg = new ResizeWindow();
            dlg.DataContext = dataContext;
            bool? result = dlg.ShowDialog();

            // Proceeds only when ShowDialog returned true. False or null leaves the symbol
            // untouched.
            if (result.HasValue && (bool)result && (result == true))
            {
                // Freeze and resume bracket the change so the editor is not refreshed partway
                // through. The same pairing wraps every command below.
                mainWindow.controlSymbolEdit.FreezeUpdate();
                symbol.Resize(dataContext, rescale);
                mainWindow.controlSymbolEdit.ResumeUpdate();
            }
        }

        /// <summary>
        /// Scales a selection by one factor taken from the pen-size dialog's PercentW and used for
        /// both axes, so 150 gives 1.5 horizontally and vertically. A null symbol or an empty list
        /// returns before any dialog is shown, and null entries are skipped.
        /// </summary>
        public static void Resize(List<ViewModelShape> items, ViewModelSymbol symbol, MainWindow mainWindow)
        {
            if (symbol == null)
                return;
            if (items.Count == 0)
                return;

            ViewModelResize dataContext = new ViewModelResize(symbol.LogicalWidth, symbol.LogicalHeight);
            dataContext.PercentW = 100;

            PenSizeWindow dlg = new PenSizeWindow();
            dlg.DataContext = dataContext;
            bool? result = dlg.ShowDialog();

            if (result.HasValue && (bool)result && (result == true))
            {
                mainWindow.controlSymbolEdit.FreezeUpdate();
                foreach (ViewModelShape viewModelShape in items)
                {
                    if (viewModelShape != null)
                        viewModelShape.Resize(dataContext.PercentW/100.0f, dataContext.PercentW/100.0f);
                }
                mainWindow.controlSymbolEdit.ResumeUpdate();
            }
        }

        /// <summary>
        /// Moves a selection by an offset typed into MoveByWindow, where NewWidth and NewHeight are
        /// read as the X and Y distance and both start at 50. Each non-null shape's move is
        /// recorded in one UndoEntry before it is applied, so a single undo takes back the whole
        /// batch.
        /// </summary>
        public static void Move(List<ViewModelShape> items, ViewModelSymbol symbol, ControlSymbolEdit editor)
        {
            if (symbol == null)
                return;
            if (items.Count == 0)
                return;

            ViewModelResize dataContext = new ViewModelResize(symbol.LogicalWidth, symbol.LogicalHeight);
            dataContext.NewWidth = 50;
            dataContext.NewHeight = 50;
            dataContext.ByPixel = true;
            dataContext.MaintainAspectRatio = false;

            MoveByWindow dlg = new MoveByWindow();
            dlg.DataContext = dataContext;
            bool? result = dlg.ShowDialog();

            if (result.HasValue && (bool)result && (result == true))
            {
                editor.FreezeUpdate();
                SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
                foreach (ViewModelShape viewModelShape in items)
                {
                    if (viewModelShape != null)
                    {
                        undoEntry.AddMoveAction(viewModelShape, dataContext.NewWidth, dataContext.NewHeight);
                        viewModelShape.MoveBy(dataContext.NewWidth, dataContext.NewHeight);
                    }
                }
                // The batch entry is pushed onto the undo history reached through the first item.
                if (items.Count > 0)
                    items[0].UndoRedoEntries.NewUndoEntry(undoEntry);
                editor.ResumeUpdate();
            }
        }

        /// <summary>
        /// Commits a drag of the selected elements by offset. A zero offset records nothing but
        /// still freezes and resumes the editor. For each element the move is recorded, its moving
        /// flag cleared, its view model moved, and every handle centre shifted by the same amount
        /// so the handles follow it. Offsets are narrowed from double to float.
        /// </summary>
        public static void MoveBy(List<ControlElement> selecteds, Point offset, ControlSymbolEdit editor)
        {
            editor.FreezeUpdate();
            if (offset.X != 0  || offset.Y != 0)
            {
                SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
                foreach (ControlElement element in selecteds)
                {
                    undoEntry.AddMoveAction(element.m_vm, (float)offset.X, (float)offset.Y);

                    element.m_moving = false;
                    element.m_vm.MoveBy((float)offset.X, (float)offset.Y);

                    foreach (ControlHandle handle in element.m_handles)
                    {
                        handle.m_center.X += offset.X;
                        handle.m_center.Y += offset.Y;
                    }
                }
                // All moves form one undo entry, pushed through the first element's view model. An
                // empty list pushes nothing.
                if (selecteds.Count > 0)
                    selecteds[0].m_vm.UndoRedoEntries.NewUndoEntry(undoEntry);
            }
            editor.ResumeUpdate();
       }
        /// <summary>
        /// Rotate, VFlip and HFlip apply the same call to each shape in turn and record no undo
        /// entry. The angle here is in radians.
        /// </summary>
        public static void Rotate(List<ViewModelShape> items, float radian, ControlSymbolEdit editor)
        {
            editor.FreezeUpdate();
            foreach (ViewModelShape viewModelShape in items)
            {
                viewModelShape.Rotate(radian);
            }
            editor.ResumeUpdate();
        }

        public static void VFlip(List<ViewModelShape> items, ControlSymbolEdit editor)
        {
            editor.FreezeUpdate();
            foreach (ViewModelShape viewModelShape in items)
            {
                viewModelShape.VFlip();
            }
            editor.ResumeUpdate();
        }

        public static void HFlip(List<ViewModelShape> items, ControlSymbolEdit editor)
        {
            editor.FreezeUpdate();
            foreach (ViewModelShape viewModelShape in items)
            {
                viewModelShape.HFlip();
            }
            editor.ResumeUpdate();
        }

        /// <summary>
        /// The shape's Id is read before and after the call as its z position, and that pair is
        /// stored as a ChangeZ action so undo can restore the old position.
        /// </summary>
        public static void BringFront(ViewModelShape selected, ControlSymbolEdit editor)
        {
            editor.FreezeUpdate();
            int beforeIndex = selected.Id;
            selected.BringFront();
            int afterIndex = selected.Id;

            SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
            undoEntry.AddChangeZAction(selected, beforeIndex, afterIndex);
            selected.UndoRedoEntries.NewUndoEntry(undoEntry);
            editor.ResumeUpdate();
            return;
        }

        /// <summary>
        /// Same steps as BringFront, but the shape is sent to the back.
        /// </summary>
        public static void BringBack(ViewModelShape selected, ControlSymbolEdit editor)
        {
            editor.FreezeUpdate();
            int beforeIndex = selected.Id;
            selected.BringBack();
            int afterIndex = selected.Id;

            SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
            undoEntry.AddChangeZAction(selected, beforeIndex, afterIndex);
            selected.UndoRedoEntries.NewUndoEntry(undoEntry);
            editor.ResumeUpdate();
            return;
        }

        /// <summary>
        /// A shape that is already last returns at once, without freezing the editor or recording
        /// an entry.
        /// </summary>
        public static void BringForward(ViewModelShape selected, ControlSymbolEdit editor)
        {
            if (selected.IsLastShape)
                return;

            editor.FreezeUpdate();
            int beforeIndex = selected.Id;
            selected.BringForward();
            int afterIndex = selected.Id;

            SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
            undoEntry.AddChangeZAction(selected, beforeIndex, afterIndex);
            selected.UndoRedoEntries.NewUndoEntry(undoEntry);
            editor.ResumeUpdate();
            return;
        }

        /// <summary>
        /// Mirror of BringForward: the first shape cannot move further back, so it returns before
        /// any change or undo entry.
        /// </summary>
        public static void BringBackward(ViewModelShape selected, ControlSymbolEdit editor)
        {
            if (selected.IsFirstShape)
                return;

            editor.FreezeUpdate();
            int beforeIndex = selected.Id;
            selected.BringBackward();
            int afterIndex = selected.Id;

            SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
            undoEntry.AddChangeZAction(selected, beforeIndex, afterIndex);
            selected.UndoRedoEntries.NewUndoEntry(undoEntry);
            editor.ResumeUpdate();
            return;
        }

        /// <summary>
        /// Lets the user pick a .bmp or .png file for a bitmap shape and stores the chosen path in
        /// ImageSource. Other shape kinds and a cancelled dialog leave the shape unchanged, and no
        /// undo entry is recorded.
        /// </summary>
        public static void ReplaceBitmap(ViewModelShape selected, ControlSymbolEdit editor)
        {
            if (selected.Shape != ObmeTro.SymbolData.SymbolShape.Bitmap)
                return;

            // Configure open file dialog box
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.FileName = "Image"; // Default file name
            dlg.DefaultExt = ".bmp"; // Default file extension
            dlg.Filter = "Bitmap File|*.bmp|PNG File|*.png"; // Filter files by extension

            // Show open file dialog box
            bool? result = dlg.ShowDialog();

            // Process open file dialog box results
            if (result != true)
            {
                return;
            }

            string filename = dlg.FileName;

            editor.FreezeUpdate();
            selected.ImageSource = filename;
            editor.ResumeUpdate();
        }

        /// <summary>
        /// Scales the pen width of the whole symbol by PercentW/100 from PenSizeWindow, so 200
        /// gives 2.0 and 50 gives 0.5.
        /// </summary>
        public static void AdjustPenSize(ViewModelSymbol symbol, MainWindow mainWindow)
        {
            if (symbol == null)
                return;

            ViewModelResize dataContext = new ViewModelResize(symbol.LogicalWidth, symbol.LogicalHeight);
            dataContext.PercentW = 100;

            PenSizeWindow dlg = new PenSizeWindow();
            dlg.DataContext = dataContext;
            bool? result = dlg.ShowDialog();

            if (result.HasValue && (bool)result && (result == true))
            {
                mainWindow.controlSymbolEdit.FreezeUpdate();
                symbol.PenSize(dataContext.PercentW / 100.0f);
                mainWindow.controlSymbolEdit.ResumeUpdate();
            }
        }

        /// <summary>
        /// Same scaling, applied to each listed shape instead of to the whole symbol. There is no
        /// empty-list check, so an empty selection still shows the dialog and then changes nothing.
        /// </summary>
        public static void AdjustPenSize(List<ViewModelShape> items, ViewModelSymbol symbol, MainWindow mainWindow)
        {
            if (symbol == null)
                return;
            ViewModelResize dataContext = new ViewModelResize(symbol.LogicalWidth, symbol.LogicalHeight);
            dataContext.PercentW = 100;

            PenSizeWindow dlg = new PenSizeWindow();
            dlg.DataContext = dataContext;
            bool? result = dlg.ShowDialog();

            if (result.HasValue && (bool)result && (result == true))
            {
                mainWindow.controlSymbolEdit.FreezeUpdate();
                foreach (ViewModelShape viewModelShape in items)
                {
                    viewModelShape.PenSize(dataContext.PercentW / 100.0f);
                }
                mainWindow.controlSymbolEdit.ResumeUpdate();
            }
        }

        /// <summary>
        /// Inverts each shape's Fill on its own, so a mixed selection stays mixed with every flag
        /// flipped.
        /// </summary>
        public static void ToggleFill(List<ViewModelShape> items, MainWindow mainWindow)
        {
            mainWindow.controlSymbolEdit.FreezeUpdate();

            foreach (ViewModelShape viewModelShape in items)
            {
                viewModelShape.Fill = !viewModelShape.Fill;
            }
            mainWindow.controlSymbolEdit.ResumeUpdate();
        }

        /// <summary>
        /// Copies only the red, green and blue bytes of the brush color into each shape's stroke.
        /// The brush's alpha is not carried over.
        /// </summary>
        public static void ApplyStrokeColor(SolidColorBrush brush, List<ViewModelShape> items, MainWindow mainWindow)
        {
            mainWindow.controlSymbolEdit.FreezeUpdate();

            foreach (ViewModelShape viewModelShape in items)
            {
                viewModelShape.StrokeRed = brush.Color.R;
                viewModelShape.StrokeGreen = brush.Color.G;
                viewModelShape.StrokeBlue = brush.Color.B;
            }
            mainWindow.controlSymbolEdit.ResumeUpdate();
        }

        /// <summary>
        /// Sets each shape's fill RGB from the brush and then sets Fill to the given flag for all
        /// shapes. With fill false, the color is stored but the shapes stay unfilled.
        /// </summary>
        public static void ApplyFillColor(SolidColorBrush brush, bool fill, List<ViewModelShape> items, MainWindow mainWindow)
        {
            mainWindow.controlSymbolEdit.FreezeUpdate();

            foreach (ViewModelShape viewModelShape in items)
            {
                viewModelShape.FillRed = brush.Color.R;
                viewModelShape.FillGreen = brush.Color.G;
                viewModelShape.FillBlue = brush.Color.B;

                viewModelShape.Fill = fill;
            }

            mainWindow.controlSymbolEdit.ResumeUpdate();
        }

    }
}
