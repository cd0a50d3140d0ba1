/*
 * Supplies a grid that drops mouse presses made while Control is held, plus a plain record of a
 * selection's count, row and column bounds and address.
 */
using System.Windows.Forms;

namespace ExcelDataDigger.Schemas.UI
{
    public class MyDataGridView : DataGridView
    {
        public MyDataGridView()
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool bCtrl = (ModifierKeys & Keys.Control) == Keys.Control;
            // Skipping the base call suppresses the grid's default click handling and its
            // MouseDown event.
            if (!bCtrl)
            {
                base.OnMouseDown(e);
            }
        }
    }

    public class DataGridSelectionInfo
    {
        public int Count { get; set; }
        public int StartRow { get; set; }
        public int StartColumn { get; set; }
        public int EndRow { get; set; }
        public int EndColumn { get; set; }

        public string Address { get; set; }
    }
}
