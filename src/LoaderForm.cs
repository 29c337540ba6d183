/*
 * A borderless 200 by 60 window showing a centred loading message.
 */
using System.Windows.Forms;

namespace Dradario.Isupos.LabelPrint
{
    public partial class LoaderForm : Form
    {
        public LoaderForm()
        {
            InitializeComponent();
        }
    }
}
