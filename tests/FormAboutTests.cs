namespace Felles.Tests {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class FormAboutTests {
        [Fact]
        public void ShowsProgramAndLoadedAssembliesAndClosesOnLuk() {
            string title = null, version = null;
            List<string> columns = null;
            Dictionary<string, string> copyrights = null;
            DialogResult result;
            System.AppDomain.CurrentDomain.DefineDynamicAssembly( new System.Reflection.AssemblyName( "Felles.Dynamic" ), System.Reflection.Emit.AssemblyBuilderAccess.Run );
            using( FormAbout form = new FormAbout() ) {
                form.Shown += ( sender, e ) => {
                    title = form.Text;
                    version = form.Controls["labelVersion"].Text;
                    DataGridView grid = (DataGridView)form.Controls["dataGridViewAssemblies"];
                    columns = grid.Columns.Cast<DataGridViewColumn>().Select( c => c.HeaderText ).ToList();
                    // Keys rows by the first cell, so two rows with the same product name would
                    // make ToDictionary throw.
                    copyrights = grid.Rows.Cast<DataGridViewRow>().ToDictionary( r => (string)r.Cells[0].Value, r => (string)r.Cells[3].Value );
                    ((Button)form.Controls["buttonLuk"]).PerformClick();
                };
                // Blocks until the button click raised inside Shown closes the dialog.
                result = form.ShowDialog();
            }
            Assert.Equal( DialogResult.Cancel, result );
            Assert.StartsWith( "Om ", title );
            // Requires some name after the prefix.
            Assert.NotEqual( "Om ", title );
            Assert.Equal( "Version " + Application.ProductVersion, version );
            Assert.Equal( new[] { "Product", "Version", "Proc", "Copyright" }, columns );
            Assert.Equal( "", copyrights["Felles"] );
            Assert.Equal( "Copyright © Felles tests", copyrights["Felles.Tests"] );
            Assert.Equal( "", copyrights["Felles.Dynamic"] );
            // Framework assemblies must be left out of the grid.
            Assert.DoesNotContain( copyrights.Keys, n => n.Contains( "System" ) || n.Contains( "Microsoft" ) || n.Contains( "mscorlib" ) );
        }
    }
}
