/*
 * Sorts DataGridView rows in three ways: by the U, IS and D cell text in turn, by the integer in
 * the RowOrder cell, or by the Pts value found through the RowID cell.
 */
using System.Collections;
using System.Windows.Forms;

public class U_IS_DComparer : IComparer
{
    public int Compare(object x, object y)
    {
        DataGridViewRow rowX = (DataGridViewRow)x;
        DataGridViewRow rowY = (DataGridViewRow)y;

        // A null row makes the pair compare as equal, so the cell reads below never run on it.
        if (rowX == null || rowY == null)
            return 0;

        // This compares text, not numbers, so "10" sorts before "9".
        int compareResult = rowX.Cells[DGPTS.U].Value.ToString().CompareTo(rowY.Cells[DGPTS.U].Value.ToString());

        if (compareResult != 0)
            return compareResult;

        compareResult = rowX.Cells[DGPTS.IS].Value.ToString().CompareTo(rowY.Cells[DGPTS.IS].Value.ToString());

        if (compareResult != 0)
            return compareResult;

        return rowX.Cells[DGPTS.D].Value.ToString().CompareTo(rowY.Cells[DGPTS.D].Value.ToString());
    }
}
public class CustomOrderComparer : IComparer
{
    public int Compare(object x, object y)
    {
        // Each RowOrder cell must hold integer text, because int.Parse throws on anything else.
        DataGridViewRow rowX = (DataGridViewRow)x;
        DataGridViewRow rowY = (DataGridViewRow)y;

        // Get values from the "Order" column and parse them as integers
        int orderValueX = int.Parse(rowX.Cells[DGPTS.RowOrder].Value.ToString());
        int orderValueY = int.Parse(rowY.Cells[DGPTS.RowOrder].Value.ToString());

        // Compare the values of the "Order" column
        return orderValueX.CompareTo(orderValueY);
    }
}
/// <summary>
/// Orders grid rows by the position size of their row, largest first.
/// </summary>
public class PtsComparer : IComparer
{
    public int Compare(object x, object y)
    {
        // The RowID cell text is parsed into an int key for ID2Rows, and that entry supplies Pts.
        int ptsX = RenviLin.N.DGUpdater.ID2Rows[int.Parse(((DataGridViewRow)x).Cells[DGPTS.RowID].Value.ToString())].Pts;
        int ptsY = RenviLin.N.DGUpdater.ID2Rows[int.Parse(((DataGridViewRow)y).Cells[DGPTS.RowID].Value.ToString())].Pts;
        return ptsY.CompareTo(ptsX);
    }
}
