/*
 * Dialog form with no behavior beyond building its designer-defined layout.
 */
using System.Windows.Forms;

namespace KRouter.Dialogs
{
    public partial class MacroEditor : KMain.KForm
    {
        public MacroEditor()
        {
            InitializeComponent();
        }
    }
}
