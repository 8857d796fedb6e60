// Stand-in for Infragistics' WPF data grid and combo editor, which no registry here serves:
// the combo editor, a plain WPF combo box.
using System.Windows.Controls;

namespace Infragistics.Controls.Editors
{
    public class XamComboEditor : ComboBox
    {
    }
}
