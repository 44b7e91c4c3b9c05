/*
 * Checks that each wait cursor shows its cursor for the using block and, on dispose, brings back
 * whatever cursor was current before it, both when blocks are nested and when one throws.
 */
namespace Felles.Tests {
    using System;
    using System.Windows.Forms;
    using Xunit;

    public class WaitCursorTests {
        [Fact]
        public void ShowsTheCursorForTheBlockAndBringsTheEarlierBack() {
            Cursor.Current = Cursors.IBeam;
            using( new WaitCursor() ) {
                Assert.Same( Cursors.WaitCursor, Cursor.Current );
                // The nested cursor replaces the wait cursor, and leaving it restores the wait
                // cursor, not the I-beam.
                using( new WaitCursor( Cursors.Hand ) ) {
                    Assert.Same( Cursors.Hand, Cursor.Current );
                }
                Assert.Same( Cursors.WaitCursor, Cursor.Current );
            }
            Assert.Same( Cursors.IBeam, Cursor.Current );
        }
        [Fact]
        public void BringsTheEarlierCursorBackWhenTheBlockThrows() {
            Cursor.Current = Cursors.IBeam;
            try {
                using( new WaitCursor() ) {
                    throw new InvalidOperationException();
                }
            }
            catch( InvalidOperationException ) {
            }
            // The I-beam is back even though the block left through an exception.
            Assert.Same( Cursors.IBeam, Cursor.Current );
        }
    }
}
