using System.Windows.Forms;

namespace topsis3.Help
{
    /// <summary>
    /// The help page on opening a project from Excel: the sheet layout that new_open_excel and
    /// open_file_listbox read, which saving to Excel from the program also writes.
    /// </summary>
    public partial class open_excel : Form
    {
        public open_excel()
        {
            InitializeComponent();
        }
    }
}
