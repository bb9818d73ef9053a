/*
 * A user control that places a caption label above a text editor through the designer layout. Its
 * properties expose the label, the caption text and the editor to callers.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PELBETOR.XControl
{
    public partial class LabelTextEdit :DevExpress.XtraEditors.XtraUserControl
    {
        public LabelTextEdit()
        {
            InitializeComponent();
        }
        public LabelControl xLabelControl
        {
            get {
                return this.labelControl;
            }
            set {
                this.labelControl = value;
            }
        }
        /// <summary>
        /// Reads and writes the caption on the label that the layout places above the editor.
        /// </summary>
        public string xLabelControlText
        {
            get
            {
                return this.labelControl.Text;
            }
            set
            {
                this.labelControl.Text = value;
            }
        }
        public TextEdit xTextEdit
        {
            get
            {
                return this.textEdit;
            }
            set
            {
                this.textEdit = value;
            }
        }
    }
}
