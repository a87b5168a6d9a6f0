using System.Windows.Forms;

namespace QUATEREX.Client.FormsUI.DataGrid
{
    /// <summary>
    /// The grid type that UIFactory builds every grid on.
    /// </summary>
    public class CustomDG : DataGridView
    {
    }
}
