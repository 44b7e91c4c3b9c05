/*
 * Shows an about dialog listing the application's product name, version and loaded non-framework
 * assemblies. InitializeComponent builds a fixed layout and hooks FormAbout_Load. The load handler
 * fills the title and label, filters the assemblies of the current application domain and binds a
 * new DataTable to the read-only grid. The single Luk button is both accept and cancel button, so
 * Enter and Escape both close the dialog with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Felles {
    public class FormAbout : System.Windows.Forms.Form {
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.DataGridView dataGridViewAssemblies;
        private System.Windows.Forms.Button buttonLuk;
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public FormAbout() {
            InitializeComponent();
        }
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAbout));
            this.labelVersion = new System.Windows.Forms.Label();
            this.dataGridViewAssemblies = new System.Windows.Forms.DataGridView();
            this.buttonLuk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAssemblies)).BeginInit();
            this.SuspendLayout();
            this.labelVersion.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelVersion.Location = new System.Drawing.Point(12, 9);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(528, 21);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "labelVersion: $AppVersion";
            this.dataGridViewAssemblies.AllowUserToAddRows = false;
            this.dataGridViewAssemblies.AllowUserToDeleteRows = false;
            this.dataGridViewAssemblies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAssemblies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAssemblies.Location = new System.Drawing.Point(12, 44);
            this.dataGridViewAssemblies.Name = "dataGridViewAssemblies";
            this.dataGridViewAssemblies.ReadOnly = true;
            this.dataGridViewAssemblies.Size = new System.Drawing.Size(528, 328);
            this.dataGridViewAssemblies.TabIndex = 2;
            this.buttonLuk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLuk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonLuk.Location = new System.Drawing.Point(465, 378);
            this.buttonLuk.Name = "buttonLuk";
            this.buttonLuk.Size = new System.Drawing.Size(75, 32);
            this.buttonLuk.TabIndex = 3;
            this.buttonLuk.Text = "&Luk";
            this.buttonLuk.UseVisualStyleBackColor = true;
            this.AcceptButton = this.buttonLuk;
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
            this.CancelButton = this.buttonLuk;
            this.ClientSize = new System.Drawing.Size(552, 422);
            this.Controls.Add(this.buttonLuk);
            this.Controls.Add(this.dataGridViewAssemblies);
            this.Controls.Add(this.labelVersion);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Om CwRx";
            this.Load += new System.EventHandler(this.FormAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAssemblies)).EndInit();
            this.ResumeLayout(false);
        }
        private void FormAbout_Load(object sender, System.EventArgs e) {
            // Overwrites the designer's fixed title and "$AppVersion" placeholder text with values
            // read from the running application at load time.
            this.Text = "Om " + System.Windows.Forms.Application.ProductName;
            labelVersion.Text = "Version " + System.Windows.Forms.Application.ProductVersion;

            DataTable dataTable = new DataTable();
            DataColumn dataColumnName = new DataColumn("Product");
            DataColumn dataColumnVersion = new DataColumn("Version");
            DataColumn dataColumnProc = new DataColumn("Proc");
            DataColumn dataColumnCopy = new DataColumn("Copyright");
            dataTable.Columns.Add(dataColumnName);
            dataTable.Columns.Add(dataColumnVersion);
            dataTable.Columns.Add(dataColumnProc);
            dataTable.Columns.Add(dataColumnCopy);
            DataRow dataRow;
            // Each name test uses LastIndexOf < 0, meaning the word appears nowhere in the name,
            // so "System.Data" and also a name like "MySystemTools" are both skipped.
            foreach( System.Reflection.Assembly assembly in System.AppDomain.CurrentDomain.GetAssemblies() ) {
                if( assembly.GetName().Name.LastIndexOf("System")     < 0 &&
                    assembly.GetName().Name.LastIndexOf("Microsoft")  < 0 &&
                    assembly.GetName().Name.LastIndexOf("vshost")     < 0 &&
                    assembly.GetName().Name.LastIndexOf("mscorlib")   < 0 &&
                    assembly.GetName().Name.LastIndexOf("Accessibility") < 0 && ( assembly.IsDynamic || false == assembly.CodeBase.Contains("GAC_MSIL") ) ) {
                        dataRow = dataTable.NewRow();
                        // Values are set by index, so they must stay in the same order as the
                        // Columns.Add calls above.
                        dataRow[0] = assembly.GetName().Name;
                        dataRow[1] = assembly.GetName().Version;
                        dataRow[2] = assembly.GetName().ProcessorArchitecture;
                        dataRow[3] = ShowAssemblyCopyright( assembly );
                        dataTable.Rows.Add( dataRow );
                    }
            }
            dataGridViewAssemblies.DataSource = dataTable;
            // Set after binding, so the columns are sized to fit every cell of the filled table.
            dataGridViewAssemblies.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }
        private string ShowAssemblyProduct(Assembly assembly) {
            object[] attributes = assembly.GetCustomAttributes( typeof(System.Reflection.AssemblyProductAttribute), false );
            if( 0 == attributes.Length ) return string.Empty;
            else return (( AssemblyProductAttribute )attributes[ 0 ] ).Product;
        }
        private string ShowAssemblyVersion(Assembly assembly) {
            object[] attributes = assembly.GetCustomAttributes( typeof(System.Reflection.AssemblyVersionAttribute), false );
            if( 0 == attributes.Length ) return string.Empty;
            else return (( AssemblyVersionAttribute )attributes[ 0 ] ).Version;
        }
        /// <summary>
        /// Returns the first AssemblyCopyrightAttribute declared on the assembly itself, or an
        /// empty string when it has none.
        /// </summary>
        private string ShowAssemblyCopyright(Assembly assembly) {
            object[] attributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
            if (0 == attributes.Length) return string.Empty;
            else return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
        }
    }
}
