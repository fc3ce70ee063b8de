using System;

namespace QuameVo
{
    // Summary:
    //     Defines a callback method for reporting progress of long running operations. This
    //     interface is used by the Progress Window and Modal Dialogs.
    public interface IProgressCallback
    {
        //
        // Summary:
        //     This method is called to Begin the progress on the progress window.
        void Begin(int minimum, int maximum);
        //
        // Summary:
        //     This method is called to Begin the progress on the progress window.
        void Begin();

        //
        // Summary:
        //     Sets the range of minimum and maximum.
        //
        // Parameters:
        //   minimum:
        //     Minimum range.
        //
        //   maximum:
        //     Maximum range.
        void SetRange(int minimum, int maximum);
        //
        // Summary:
        //     This method is called to set the title of the progress window.
        //
        // Parameters:
        //   text:
        //     Title of the progress window.
        void SetTitle(string text);
        //
        // Summary:
        //     This method is called to set the positon of the progress bar on the progress
        //     window.
        //
        // Parameters:
        //   val:
        //     Value to set the progress bar in the progress window.
        void SetValue(int val);
        //
        // Summary:
        //     This method is called to increment the position of the progress bar in the
        //     progress window.
        void Increment();
        //
        // Summary:
        //     This method is called to increment the position of the progress bar in the
        //     progress window.
        //
        // Parameters:
        //   val:
        //     The amount to increment the progress bar position.
        void Increment(int val);
        //
        // Summary:
        //     This method is called to Update the step size for progress bar during SetValue()
        void UpdateStepsize();
        //
        // Summary:
        //     This method is called to Update the step size for progress bar during SetValue()
        //
        // Parameters:
        //   updateDeltaMinimum:
        //     minimum updatedelta value
        void UpdateStepsize(int updateDeltaMinimum);
        //
        // Summary:
        //     This method is called to set the range for the progress bar.
        //
        // Parameters:
        //   rangeStart:
        //     The start point of the range.
        //
        //   rangeStop:
        //     The stop point of the range.
        //
        //   rangeCount:
        //     The count at this point 
        void SetRange(int rangeStart, int rangeStop, int rangeCount);
        //
        // Summary:
        //     This method is called to ask the cancel status.
        //
        // Returns:
        //     This returns True if the user cancelled the operation if not it returns False.
        bool IsAborting { get; }
        //
        // Summary:
        //     This method is called when the operation is completed.
        void End();
    }
}
