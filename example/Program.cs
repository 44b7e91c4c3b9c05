/*
 * Builds the about form under a wait cursor, restoring the cursor before showing it modally.
 */
namespace Example {
    using System;
    using Felles;

    static class Program {
        [STAThread]
        static void Main() {
            FormAbout formAbout;
            using( new WaitCursor() ) {
                formAbout = new FormAbout();
            }
            formAbout.ShowDialog();
        }
    }
}
