/*
 * Column whose new cells are copies of a LanverelDataGridViewCell template.
 */
using System.Windows.Forms;

namespace ZalnoDor
{
    public class LanverelDataGridViewColumn : DataGridViewColumn
    {
        public LanverelDataGridViewColumn()
        {
            this.CellTemplate = new LanverelDataGridViewCell();
        }
    }
}
