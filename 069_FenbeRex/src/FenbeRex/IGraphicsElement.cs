/*
 * Contract for a drawable, size-validated element in a host window. Named functions are queried
 * with CanDoFunction and GetFunctionState, then started, done or cancelled by name. The Owner
 * flags report whether the owner controls the mouse and cursor. OnPaint renders to a device
 * context handle for screen, metafile or PostScript output.
 */
using System;
using System.Drawing;

namespace FenbeRex
{
    public interface IGraphicsElement
    {
        Rectangle Bounds { get; set; }
        void CancelSelection();
        void CancelFunction(string FunctionName);
        bool ChildObjectMoving();
        bool ChildObjectSelected();
        int CanDoFunction(string FunctionName);
        void DoFunction(string FunctionName);
        int GetFunctionState(string FunctionName);
        string GetStatusText(Point MousePos);
        string GetToolTipText();
        Point Location { get; set; }
        void OnClosing();
        void OnPaint(float OffsetX, float OffsetY, int Width, int Height, IntPtr Hdc, bool bMetafile, bool bIsPostScript, bool bScreen);
        bool OwnerControlsCursor();
        bool OwnerControlsMouse();
        bool OwnerMayControlMouse();
        bool RestrictSize();
        void SetFunctionState(string FunctionName, int State);
        Size Size { get; set; }
        void StartFunction(string FunctionName);
        Size ValidateClientSize(Size NewSize);
        Size ValidateFrameSize(Size NewSize);
        void SetOLVBoundingBox(int x, int y, int width, int height);
    }
}
