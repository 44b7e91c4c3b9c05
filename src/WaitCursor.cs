/*
 * Sets the current cursor, a wait cursor by default, on construction and restores the prior one on
 * Dispose, for use in a using block.
 */
namespace Felles {
    using System;
    using System.Windows.Forms;

    public class WaitCursor : IDisposable {
        private Cursor previous = Cursors.Default;
        public WaitCursor() : this( Cursors.WaitCursor ) {
        }
        public WaitCursor(Cursor cursor) {
            previous = Cursor.Current;
            Cursor.Current = cursor;
        }
        public void Dispose() {
            Cursor.Current = previous;
        }
    }
}
