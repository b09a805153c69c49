using System.Windows.Controls;

namespace VALMEBEX.Client.Components
{
    /// <summary>
    /// The grid of the LIB view (S01LibView.xaml, libDatagrid). It is handed to the view model as its
    /// VibDatagrid and is used there as a plain DataGrid; with no style of its own it takes DataGrid's.
    /// </summary>
    public class LibDataGrid : DataGrid
    {
    }
}
