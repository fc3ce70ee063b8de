namespace TELTERIX
{
    /// <summary>
    /// LordelinProgressBar exposes public members with these same signatures.
    /// </summary>
    public interface IProgressCallback
    {
        void Begin(int minimum, int maximum);
        void Begin();
        void SetRange(int minimum, int maximum);
        void SetTitle(string text);
        void SetValue(int val);
        void Increment();
        void Increment(int val);
        void UpdateStepsize();
        void UpdateStepsize(int updateDeltaMinimum);
        void SetRange(int rangeStart, int rangeStop, int rangeCount);
        bool IsAborting { get; }
        void End();
    }

    /// <summary>
    /// Used with Control.Invoke in LordelinProgressBar.SetValue.
    /// </summary>
    public delegate void LordelinSingleIntMethod(int val);
    /// <summary>
    /// Called by LordelinProgressBar.End when attached.
    /// </summary>
    public delegate void LordelinProgressComplete();
}
