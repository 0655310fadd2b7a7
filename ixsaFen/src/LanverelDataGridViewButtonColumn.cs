/*
 * Adds a button column whose cells come from a dedicated cell class, and a column-header cell
 * drawn as a push button. The header cell paints the normal header first and then draws a button
 * with its own text over it. On mouse-up anywhere in the header it raises a parameterless event
 * that other code can subscribe to.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ixsaFen
{
    public class LanverelDataGridViewButtonColumn : DataGridViewButtonColumn
    {
        public LanverelDataGridViewButtonColumn()
        {
            // Makes every cell the column creates a LanverelDataGridViewButtonCell.
            this.CellTemplate = new LanverelDataGridViewButtonCell();
        }
    }

    /// <summary>
    /// The button cell that LanverelDataGridViewButtonColumn creates its cells from.
    /// </summary>
    public class LanverelDataGridViewButtonCell : DataGridViewButtonCell
    {
    }

    /// <summary>
    /// Subscribers to the click event get no arguments, so a handler must know which grid and
    /// column it was attached to.
    /// </summary>
    public class LanverelDataGridViewHeaderButton : DataGridViewColumnHeaderCell
    {
        public delegate void LanverelDataGridViewHeaderButtonClickHandle();
        public event LanverelDataGridViewHeaderButtonClickHandle LanverelDataGridViewHeaderButtonClicked;

        /// <summary>
        /// This text is drawn on the button; the cell's Value is never shown.
        /// </summary>
        private string HeaderText = "";

        public LanverelDataGridViewHeaderButton(string headerText)
            : base()
        {
            HeaderText = headerText;
            this.Value = ""; //不設定Value會異常
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, 
            DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, 
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, 
            DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, 
                    errorText, cellStyle, advancedBorderStyle, paintParts);

            // Insets the button by 2 pixels on the left and right, so a 100-pixel-wide header gets
            // a 96-pixel button starting at X+2.
            Rectangle newRec = new Rectangle(cellBounds.X+2, cellBounds.Y, cellBounds.Width-4, cellBounds.Height);
            ButtonRenderer.DrawButton(graphics, newRec, HeaderText, this.DataGridView.Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
        }


        /// <summary>
        /// Raises the event on any mouse-up over the header, whatever the button or position, and
        /// does not call the base handler.
        /// </summary>
        protected override void OnMouseUp(DataGridViewCellMouseEventArgs e)
        {
            if (LanverelDataGridViewHeaderButtonClicked != null)
                LanverelDataGridViewHeaderButtonClicked();
        }
    }
}
