using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RaldeLia
{
    /// <summary>
    /// A wait cursor helper class. Use with using(){}
    /// </summary>
    public class WaitCursorIndicator : IDisposable
    {
        private FrameworkElement Onwer;
        private Cursor Previous;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitCursorIndicator"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public WaitCursorIndicator(FrameworkElement owner)
        {
            this.Onwer = owner;
            if (owner == null)
                return;

            this.Previous = owner.Cursor;
            owner.Cursor = Cursors.Wait;
        }

        #endregion

        /// <summary>
        /// The cursor seen at construction is restored, even if the cursor was changed again in
        /// between. A null owner makes this a no-op.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (Onwer == null)
                return;

            this.Onwer.Cursor = this.Previous;
        }

    }
}
