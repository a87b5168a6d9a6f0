/*
 * Builds the DataGridView grids of a WinForms client: one wide main grid with editable cells and
 * four display grids (records, summary, price info and messages) whose cells are all read-only.
 * Each public static method creates a new ADoubleBDG instance, applies a nearly identical block of
 * grid settings, appends columns in a fixed order and returns the grid empty for the caller to
 * place and fill. No column is given a Name, and several header texts repeat within a grid, so
 * callers reach columns by index, which equals the order of the Add calls. Every grid and column
 * built here takes its font from the shared static FontStyle field, read at the moment each method
 * runs.
 */
using System.Drawing;
using System.Windows.Forms;
using QUATEREX.Client.FormsUI.DataGrid;

/// <summary>
/// Holds no state beyond its two public static fields. Every method returns a new grid with its own
/// column objects, so calling one twice gives two independent grids; this matters because a
/// DataGridView column can belong to only one grid at a time.
/// </summary>
public class UIFactory
{
    /// <summary>
    /// One Font instance, assigned by reference to the column headers and to every column's default
    /// cell style in all five grids. Methods read this field when they run, so assigning a new Font
    /// here changes only grids built afterwards. Disposing this instance would leave every existing
    /// grid holding a disposed font.
    /// </summary>
    public static Font FontStyle = new Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, 0);
    public static float Discount = 0.9f;

    #region ReturnMainControl
    /// <summary>
    /// Builds the main grid of 40 columns, 3 of them hidden. Their widths come from static members
    /// of DGWidth, so the grid's overall width is decided there, not here. This is the only grid of
    /// the five where the user may drag columns into a new order. Dragging changes a column's
    /// DisplayIndex but not its Index, so code that reads cells through Columns[i] keeps reaching
    /// the same column. Nine columns accept input: D 1, Vol(K) 3, SR 7, SV 8, BV 13, BR 14, AP 22,
    /// AT 23 and the ASL check box 29.
    /// </summary>
    public static CustomDG ReturnMainControl(string name)
    {
        // The concrete ADoubleBDG is created but handled and returned as CustomDG, so callers work
        // only with CustomDG's members.
        CustomDG dg = new ADoubleBDG();
        // Header text uses the shared font. Cells get the same font column by column below,
        // because the grid's own DefaultCellStyle font is not set.
        dg.ColumnHeadersDefaultCellStyle.Font = UIFactory.FontStyle;
        dg.Name = name;
        // AutoSize lets the header row height follow the header text drawn in FontStyle.
        dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dg.BackgroundColor = Color.White;
        // MultiSelect off, together with CellSelect further down, limits the selection to a single
        // cell, so code reading the selected cells sees at most one.
        dg.MultiSelect = false;
        // Users can neither add nor delete rows through the grid; rows appear and disappear only
        // when code adds or removes them.
        dg.AllowUserToAddRows = false;
        dg.AllowUserToDeleteRows = false;
        dg.AllowUserToOrderColumns = true;
        dg.AllowUserToResizeRows = false;
        // Users cannot resize columns or rows, so the widths set below hold unless code or DGWidth
        // changes them.
        dg.AllowUserToResizeColumns = false;
        // Hiding the row headers removes the left gutter. The row header style and width settings
        // further down have no visible effect while it stays hidden.
        dg.RowHeadersVisible = false;
        dg.ColumnHeadersHeight = 17;
        dg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        // Visual styles must be off for the header back color set to White further down to be
        // drawn. With them on, the system theme paints the headers instead.
        dg.EnableHeadersVisualStyles = false;
        dg.RowHeadersDefaultCellStyle.BackColor = Color.White;
        dg.SelectionMode = DataGridViewSelectionMode.CellSelect;
        dg.EditMode = DataGridViewEditMode.EditProgrammatically;
        // Error text set on a cell or row is not drawn as an icon, and with ShowCellToolTips off
        // no tooltip shows it either. The same setting means a clipped cell value gets no hover
        // popup showing its full text.
        dg.ShowCellErrors = false;
        dg.ShowCellToolTips = false;
        dg.ShowEditingIcon = false;
        dg.ShowRowErrors = false;
        // Fill docking sizes the grid to its parent container, once the caller has added it to
        // one.
        dg.Dock = DockStyle.Fill;
        // Grid-level ReadOnly false is what lets each column's own ReadOnly decide. Columns left
        // at ReadOnly false stay editable.
        dg.ReadOnly = false;
        dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dg.BackgroundColor = Color.White;
        dg.ColumnHeadersDefaultCellStyle.BackColor = Color.White;
        dg.BackgroundColor = Color.White;
        // This assignment replaces the EditProgrammatically set above, so the grid ends up in
        // EditOnEnter mode. A cell enters edit mode as soon as it becomes current, letting typing
        // go straight into the editable columns without a key press or double click first.
        dg.EditMode = DataGridViewEditMode.EditOnEnter;

        // U at index 0 is read-only and right-aligned. Each column below repeats the same pattern:
        // cell font, black text, a fixed width, header text and sorting turned off.
        var dcU = new DataGridViewTextBoxColumn();
        dcU.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcU.DefaultCellStyle.Font = FontStyle;
        dcU.DefaultCellStyle.ForeColor = Color.Black;
        dcU.ReadOnly = true;
        dcU.Width = DGWidth.U;
        dcU.HeaderText = "U";
        // NotSortable is set on every column of all five grids. A header click therefore never
        // reorders rows, so rows stay in the order code inserts them, and header cells reserve no
        // space for a sort glyph.
        dcU.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcU);

        // D at index 1 is the first editable column. Under EditOnEnter it opens for editing as
        // soon as it becomes the current cell.
        var dcD = new DataGridViewTextBoxColumn();
        dcD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcD.DefaultCellStyle.Font = FontStyle;
        dcD.DefaultCellStyle.ForeColor = Color.Black;
        dcD.ReadOnly = false;
        dcD.Width = DGWidth.D;
        dcD.HeaderText = "D";
        dcD.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcD);

        // IS at index 2 is centred, unlike the right-aligned columns on either side of it, and is
        // read-only.
        var dcIS = new DataGridViewTextBoxColumn();
        dcIS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcIS.DefaultCellStyle.Font = FontStyle;
        dcIS.DefaultCellStyle.ForeColor = Color.Black;
        dcIS.ReadOnly = true;
        dcIS.Width = DGWidth.IS;
        dcIS.HeaderText = "IS";
        dcIS.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcIS);

        // Vol(K) at index 3 is editable and sets an explicit white back color.
        var dcVol = new DataGridViewTextBoxColumn();
        dcVol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcVol.DefaultCellStyle.Font = FontStyle;
        dcVol.DefaultCellStyle.ForeColor = Color.Black;
        dcVol.ReadOnly = false;
        dcVol.HeaderText = "Vol(K)";
        dcVol.Width = DGWidth.Vol;
        dcVol.DefaultCellStyle.BackColor = Color.White;
        dcVol.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcVol);

        // Indexes 4, 5 and 6 (CurU, % and K) form a read-only group painted Gold, sized by
        // DGWidth.USS, USR and USK. A second Gold group with the same three header texts sits at
        // 17 to 19, so the header text alone cannot tell the two groups apart.
        var dcUBid = new DataGridViewTextBoxColumn();
        dcUBid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcUBid.DefaultCellStyle.Font = FontStyle;
        dcUBid.DefaultCellStyle.ForeColor = Color.Black;
        dcUBid.ReadOnly = true;
        dcUBid.Width = DGWidth.USS;
        dcUBid.HeaderText = "CurU";
        dcUBid.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcUBid.DefaultCellStyle.BackColor = Color.Gold;
        dg.Columns.Add(dcUBid);

        var dcUBidR = new DataGridViewTextBoxColumn();
        dcUBidR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcUBidR.DefaultCellStyle.Font = FontStyle;
        dcUBidR.DefaultCellStyle.ForeColor = Color.Black;
        dcUBidR.ReadOnly = true;
        dcUBidR.Width = DGWidth.USR;
        dcUBidR.HeaderText = "%";
        dcUBidR.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcUBidR.DefaultCellStyle.BackColor = Color.Gold;
        dg.Columns.Add(dcUBidR);

        var dcUBidK = new DataGridViewTextBoxColumn();
        dcUBidK.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcUBidK.DefaultCellStyle.Font = FontStyle;
        dcUBidK.DefaultCellStyle.ForeColor = Color.Black;
        dcUBidK.ReadOnly = true;
        dcUBidK.Width = DGWidth.USK;
        dcUBidK.HeaderText = "K";
        dcUBidK.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcUBidK.DefaultCellStyle.BackColor = Color.Gold;
        dg.Columns.Add(dcUBidK);

        // SR at index 7 and SV at 8 are editable, white-backed and right-aligned.
        var dcSR = new DataGridViewTextBoxColumn();
        dcSR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcSR.DefaultCellStyle.Font = FontStyle;
        dcSR.DefaultCellStyle.ForeColor = Color.Black;
        dcSR.ReadOnly = false;
        dcSR.Width = DGWidth.SR;
        dcSR.HeaderText = "SR";
        dcSR.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcSR.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcSR);
        var dcSV = new DataGridViewTextBoxColumn();

        dcSV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcSV.DefaultCellStyle.Font = FontStyle;
        dcSV.DefaultCellStyle.ForeColor = Color.Black;
        dcSV.ReadOnly = false;
        dcSV.Width = DGWidth.SV;
        dcSV.HeaderText = "SV";
        dcSV.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcSV.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcSV);

        // Indexes 9 to 12 (Min.S, T.SU, T.BU and Max.B) are read-only and white-backed. They sit
        // between the editable pair SR and SV and the editable pair BV and BR.
        var dcMinS = new DataGridViewTextBoxColumn();
        dcMinS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcMinS.DefaultCellStyle.Font = FontStyle;
        dcMinS.DefaultCellStyle.ForeColor = Color.Black;
        dcMinS.ReadOnly = true;
        dcMinS.Width = DGWidth.MinS;
        dcMinS.HeaderText = "Min.S";
        dcMinS.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcMinS.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcMinS);

        var dcTSU = new DataGridViewTextBoxColumn();
        dcTSU.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcTSU.DefaultCellStyle.Font = FontStyle;
        dcTSU.DefaultCellStyle.ForeColor = Color.Black;
        dcTSU.ReadOnly = true;
        dcTSU.Width = DGWidth.TSU;
        dcTSU.HeaderText = "T.SU";
        dcTSU.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcTSU.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcTSU);

        var dcTBU = new DataGridViewTextBoxColumn();
        dcTBU.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcTBU.DefaultCellStyle.Font = FontStyle;
        dcTBU.DefaultCellStyle.ForeColor = Color.Black;
        dcTBU.ReadOnly = true;
        dcTBU.Width = DGWidth.TBU;
        dcTBU.HeaderText = "T.BU";
        dcTBU.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcTBU.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcTBU);

        var dcMaxB = new DataGridViewTextBoxColumn();
        dcMaxB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcMaxB.DefaultCellStyle.Font = FontStyle;
        dcMaxB.DefaultCellStyle.ForeColor = Color.Black;
        dcMaxB.ReadOnly = true;
        dcMaxB.Width = DGWidth.MaxB;
        dcMaxB.HeaderText = "Max.B";
        dcMaxB.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcMaxB.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcMaxB);

        // BV at index 13 and BR at 14 are editable again. Their order mirrors SR then SV at 7 and
        // 8.
        var dcBV = new DataGridViewTextBoxColumn();
        dcBV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcBV.DefaultCellStyle.Font = FontStyle;
        dcBV.DefaultCellStyle.ForeColor = Color.Black;
        dcBV.ReadOnly = false;
        dcBV.Width = DGWidth.BV;
        dcBV.HeaderText = "BV";
        dcBV.DefaultCellStyle.BackColor = Color.White;
        dcBV.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcBV);

        var dcBR = new DataGridViewTextBoxColumn();
        dcBR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcBR.DefaultCellStyle.Font = FontStyle;
        dcBR.DefaultCellStyle.ForeColor = Color.Black;
        dcBR.ReadOnly = false;
        dcBR.Width = DGWidth.BR;
        dcBR.HeaderText = "BR";
        dcBR.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcBR.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcBR);


        // T.B at index 15 and T.S at 16 are button columns. ReadOnly stops their cells from being
        // edited, but a button cell still raises the grid's CellContentClick when pressed, so a
        // handler can act on it. UseColumnTextForButtonValue is not set, so each button's caption
        // is its cell value.
        var dcTB = new DataGridViewButtonColumn();
        dcTB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcTB.DefaultCellStyle.Font = FontStyle;
        dcTB.DefaultCellStyle.ForeColor = Color.Black;
        dcTB.ReadOnly = true;
        dcTB.Width = DGWidth.TB;
        dcTB.HeaderText = "T.B";
        dcTB.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcTB.DefaultCellStyle.BackColor = Color.White;
        // Popup style draws the button flat until the mouse moves over it.
        dcTB.FlatStyle = FlatStyle.Popup;
        dg.Columns.Add(dcTB);

        var dcTS = new DataGridViewButtonColumn();
        dcTS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcTS.DefaultCellStyle.Font = FontStyle;
        dcTS.DefaultCellStyle.ForeColor = Color.Black;
        dcTS.ReadOnly = true;
        dcTS.Width = DGWidth.TS;
        dcTS.HeaderText = "T.S";
        dcTS.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcTS.DefaultCellStyle.BackColor = Color.White;
        dcTS.FlatStyle = FlatStyle.Popup;
        dg.Columns.Add(dcTS);


        // The second CurU, % and K group sits at indexes 17, 18 and 19. It is laid out like the
        // group at 4 to 6 but sized by DGWidth.UBS, UBR and UBK.
        var dcUAsk = new DataGridViewTextBoxColumn();
        dcUAsk.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcUAsk.DefaultCellStyle.Font = FontStyle;
        dcUAsk.DefaultCellStyle.ForeColor = Color.Black;
        dcUAsk.ReadOnly = true;
        dcUAsk.Width = DGWidth.UBS;
        dcUAsk.HeaderText = "CurU";
        dcUAsk.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcUAsk.DefaultCellStyle.BackColor = Color.Gold;
        dg.Columns.Add(dcUAsk);

        var dcUAskR = new DataGridViewTextBoxColumn();
        dcUAskR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcUAskR.DefaultCellStyle.Font = FontStyle;
        dcUAskR.DefaultCellStyle.ForeColor = Color.Black;
        dcUAskR.ReadOnly = true;
        dcUAskR.Width = DGWidth.UBR;
        dcUAskR.HeaderText = "%";
        dcUAskR.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcUAskR.DefaultCellStyle.BackColor = Color.Gold;
        dg.Columns.Add(dcUAskR);

        var dcUAskK = new DataGridViewTextBoxColumn();
        dcUAskK.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcUAskK.DefaultCellStyle.Font = FontStyle;
        dcUAskK.DefaultCellStyle.ForeColor = Color.Black;
        dcUAskK.ReadOnly = true;
        dcUAskK.Width = DGWidth.UBK;
        dcUAskK.HeaderText = "K";
        dcUAskK.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcUAskK.DefaultCellStyle.BackColor = Color.Gold;
        dg.Columns.Add(dcUAskK);


        // FS at index 20 and FB at 21 are popup buttons like T.B and T.S, but right-aligned where
        // those are centred.
        var dcFS = new DataGridViewButtonColumn();
        dcFS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcFS.DefaultCellStyle.Font = FontStyle;
        dcFS.DefaultCellStyle.ForeColor = Color.Black;
        dcFS.ReadOnly = true;
        dcFS.Width = DGWidth.FS;
        dcFS.HeaderText = "FS";
        dcFS.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcFS.DefaultCellStyle.BackColor = Color.White;
        dcFS.FlatStyle = FlatStyle.Popup;
        dg.Columns.Add(dcFS);

        var dcFB = new DataGridViewButtonColumn();
        dcFB.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcFB.DefaultCellStyle.Font = FontStyle;
        dcFB.DefaultCellStyle.ForeColor = Color.Black;
        dcFB.ReadOnly = true;
        dcFB.Width = DGWidth.FB;
        dcFB.HeaderText = "FB";
        dcFB.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcFB.DefaultCellStyle.BackColor = Color.White;
        dcFB.FlatStyle = FlatStyle.Popup;
        dg.Columns.Add(dcFB);


        // AP at index 22 and AT at 23 are editable and are the only columns painted LightSkyBlue.
        var dcAP = new DataGridViewTextBoxColumn();
        dcAP.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcAP.DefaultCellStyle.Font = FontStyle;
        dcAP.DefaultCellStyle.ForeColor = Color.Black;
        dcAP.ReadOnly = false;
        dcAP.Width = DGWidth.AP;
        dcAP.HeaderText = "AP";
        dcAP.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcAP.DefaultCellStyle.BackColor = Color.LightSkyBlue;
        dg.Columns.Add(dcAP);

        var dcAT = new DataGridViewTextBoxColumn();
        dcAT.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcAT.DefaultCellStyle.Font = FontStyle;
        dcAT.DefaultCellStyle.ForeColor = Color.Black;
        dcAT.ReadOnly = false;
        dcAT.Width = DGWidth.AT;
        dcAT.HeaderText = "AT";
        dcAT.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcAT.DefaultCellStyle.BackColor = Color.LightSkyBlue;
        dg.Columns.Add(dcAT);

        // The variable is dcDTS, but the header and width member are AS. This popup button sits at
        // index 24 and sets no back color. A plain text column also headed AS sits at 32, so the
        // two can be told apart only by index.
        var dcDTS = new DataGridViewButtonColumn();
        dcDTS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcDTS.DefaultCellStyle.Font = FontStyle;
        dcDTS.DefaultCellStyle.ForeColor = Color.Black;
        dcDTS.ReadOnly = true;
        dcDTS.Width = DGWidth.AS;
        dcDTS.HeaderText = "AS";
        dcDTS.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcDTS.FlatStyle = FlatStyle.Popup;
        dg.Columns.Add(dcDTS);

        // A.Price at index 25 is hidden, yet it keeps its index and its cells still hold values.
        // Hiding it shifts no later column, and setting Visible at run time is enough to show it.
        var dcAPrice = new DataGridViewTextBoxColumn();
        dcAPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcAPrice.DefaultCellStyle.Font = FontStyle;
        dcAPrice.DefaultCellStyle.ForeColor = Color.Black;
        dcAPrice.ReadOnly = true;
        dcAPrice.Width = DGWidth.APrice;
        dcAPrice.HeaderText = "A.Price";
        dcAPrice.Visible = false;
        dcAPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcAPrice.DefaultCellStyle.BackColor = Color.White;
        dg.Columns.Add(dcAPrice);

        // From Cost at index 26 onward, no column sets a back color, so these columns take the
        // grid's default cell background.
        var dcCost = new DataGridViewTextBoxColumn();
        dcCost.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcCost.DefaultCellStyle.Font = FontStyle;
        dcCost.DefaultCellStyle.ForeColor = Color.Black;
        dcCost.ReadOnly = true;
        dcCost.Width = DGWidth.Cost;
        dcCost.HeaderText = "Cost";
        dcCost.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcCost);

        // Pos at index 27 and PnL at 28 are read-only values.
        var dcPos = new DataGridViewTextBoxColumn();
        dcPos.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcPos.DefaultCellStyle.Font = FontStyle;
        dcPos.DefaultCellStyle.ForeColor = Color.Black;
        dcPos.ReadOnly = true;
        dcPos.Width = DGWidth.Pos;
        dcPos.HeaderText = "Pos";
        dcPos.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcPos);

        var dcPnL = new DataGridViewTextBoxColumn();
        dcPnL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcPnL.DefaultCellStyle.Font = FontStyle;
        dcPnL.DefaultCellStyle.ForeColor = Color.Black;
        dcPnL.ReadOnly = true;
        dcPnL.Width = DGWidth.PnL;
        dcPnL.HeaderText = "PnL";
        dcPnL.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcPnL);

        // ASL at index 29 is a check box column and the last editable one. ThreeState is not set,
        // so a user edit gives true or false, and a new row's cell holds null until something
        // assigns it.
        var dcASL = new DataGridViewCheckBoxColumn();
        dcASL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dcASL.DefaultCellStyle.Font = FontStyle;
        dcASL.DefaultCellStyle.ForeColor = Color.Black;
        dcASL.ReadOnly = false;
        dcASL.Width = DGWidth.ASL;
        dcASL.HeaderText = "ASL";
        dcASL.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcASL);

        // Indexes 30 to 37 (Trigger, BS, AS, Jump, DTM, OQty(M), IV and IVChg) are all read-only
        // and right-aligned.
        var dcTriggered = new DataGridViewTextBoxColumn();
        dcTriggered.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcTriggered.DefaultCellStyle.Font = FontStyle;
        dcTriggered.DefaultCellStyle.ForeColor = Color.Black;
        dcTriggered.ReadOnly = true;
        dcTriggered.Width = DGWidth.Triggered;
        dcTriggered.HeaderText = "Trigger";
        dcTriggered.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcTriggered);

        var dcBS = new DataGridViewTextBoxColumn();
        dcBS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcBS.DefaultCellStyle.Font = FontStyle;
        dcBS.DefaultCellStyle.ForeColor = Color.Black;
        dcBS.ReadOnly = true;
        dcBS.Width = DGWidth.BidSize;
        dcBS.HeaderText = "BS";
        dcBS.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcBS);

        var dcAS = new DataGridViewTextBoxColumn();
        dcAS.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcAS.DefaultCellStyle.Font = FontStyle;
        dcAS.DefaultCellStyle.ForeColor = Color.Black;
        dcAS.ReadOnly = true;
        dcAS.Width = DGWidth.AskSize;
        dcAS.HeaderText = "AS";
        dcAS.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcAS);

        var dcJump = new DataGridViewTextBoxColumn();
        dcJump.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcJump.DefaultCellStyle.Font = FontStyle;
        dcJump.DefaultCellStyle.ForeColor = Color.Black;
        dcJump.ReadOnly = true;
        dcJump.Width = DGWidth.Jump;
        dcJump.HeaderText = "Jump";
        dcJump.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcJump.Visible = true;
        dg.Columns.Add(dcJump);

        var dcDTM = new DataGridViewTextBoxColumn();
        dcDTM.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcDTM.DefaultCellStyle.Font = FontStyle;
        dcDTM.DefaultCellStyle.ForeColor = Color.Black;
        dcDTM.ReadOnly = true;
        dcDTM.Width = DGWidth.DTM;
        dcDTM.HeaderText = "DTM";
        dcDTM.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcDTM.Visible = true;
        dg.Columns.Add(dcDTM);

        var dcOQty = new DataGridViewTextBoxColumn();
        dcOQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcOQty.DefaultCellStyle.Font = FontStyle;
        dcOQty.DefaultCellStyle.ForeColor = Color.Black;
        dcOQty.ReadOnly = true;
        dcOQty.Width = DGWidth.OQty;
        dcOQty.HeaderText = "OQty(M)";
        dcOQty.SortMode = DataGridViewColumnSortMode.NotSortable;
        // Visible = true here, as on Jump, DTM, IV and IVChg, only restates the column default.
        dcOQty.Visible = true;
        dg.Columns.Add(dcOQty);

        var dcIV = new DataGridViewTextBoxColumn();
        dcIV.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcIV.DefaultCellStyle.Font = FontStyle;
        dcIV.DefaultCellStyle.ForeColor = Color.Black;
        dcIV.ReadOnly = true;
        dcIV.Width = DGWidth.IV;
        dcIV.HeaderText = "IV";
        dcIV.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcIV.Visible = true;
        dg.Columns.Add(dcIV);

        var dcIVChg = new DataGridViewTextBoxColumn();
        dcIVChg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcIVChg.DefaultCellStyle.Font = FontStyle;
        dcIVChg.DefaultCellStyle.ForeColor = Color.Black;
        dcIVChg.ReadOnly = true;
        dcIVChg.Width = DGWidth.IVChg;
        dcIVChg.HeaderText = "IVChg";
        dcIVChg.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcIVChg.Visible = true;
        dg.Columns.Add(dcIVChg);


        // RowIndex at index 38 and RowOrder at 39 are hidden and come last. Inserting a new column
        // anywhere before them would shift both indexes, as well as those of every column after
        // the insert point.
        var dcRowID = new DataGridViewTextBoxColumn();
        dcRowID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcRowID.DefaultCellStyle.Font = FontStyle;
        dcRowID.DefaultCellStyle.ForeColor = Color.Black;
        dcRowID.ReadOnly = true;
        dcRowID.Width = DGWidth.RowID;
        dcRowID.HeaderText = "RowIndex";
        dcRowID.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcRowID.Visible = false;
        dg.Columns.Add(dcRowID);

        var dcRowOrder = new DataGridViewTextBoxColumn();
        dcRowOrder.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcRowOrder.DefaultCellStyle.Font = FontStyle;
        dcRowOrder.DefaultCellStyle.ForeColor = Color.Black;
        dcRowOrder.ReadOnly = true;
        dcRowOrder.Width = DGWidth.RowOrder;
        dcRowOrder.HeaderText = "RowOrder";
        dcRowOrder.SortMode = DataGridViewColumnSortMode.NotSortable;
        dcRowOrder.Visible = false;
        dg.Columns.Add(dcRowOrder);

        // Set on the grid-wide header style, so it centres every header text regardless of when
        // each column was added, since no column sets its own header cell alignment.
        dg.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

        // The grid is returned with columns but no rows; the caller adds it to a container and
        // fills it.
        return dg;
    }
    #endregion

    #region ReturnRecords
    /// <summary>
    /// Builds the records grid: seven read-only columns with literal widths totalling 420 pixels
    /// (five at 60, Side at 30, PID at 90). No row color alternates, and the column order is
    /// locked.
    /// </summary>
    public static CustomDG ReturnRecords(string name)
    {
        CustomDG dg = new ADoubleBDG();
        dg.ColumnHeadersDefaultCellStyle.Font = UIFactory.FontStyle;
        dg.Name = name;
        dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dg.BackgroundColor = Color.White;
        dg.MultiSelect = false;
        dg.AllowUserToAddRows = false;
        dg.AllowUserToDeleteRows = false;
        // Unlike the main grid, columns cannot be dragged into a new order, so display order
        // always matches index order.
        dg.AllowUserToOrderColumns = false;
        dg.AllowUserToResizeRows = false;
        dg.AllowUserToResizeColumns = false;
        dg.RowHeadersVisible = false;
        dg.ColumnHeadersHeight = 17;
        dg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dg.EnableHeadersVisualStyles = false;
        dg.RowHeadersDefaultCellStyle.BackColor = Color.White;
        dg.SelectionMode = DataGridViewSelectionMode.CellSelect;
        dg.EditMode = DataGridViewEditMode.EditProgrammatically;
        dg.ShowCellErrors = false;
        dg.ShowCellToolTips = false;
        dg.ShowEditingIcon = false;
        dg.ShowRowErrors = false;
        dg.Dock = DockStyle.Fill;
        dg.ReadOnly = false;
        // This replaces the EditProgrammatically assigned above. EditOnKeystroke would start an
        // edit when a key is typed, but every column below is read-only, so nothing in this grid
        // can be edited from the keyboard.
        dg.EditMode = DataGridViewEditMode.EditOnKeystroke;
        dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dg.BackgroundColor = Color.White;
        dg.ColumnHeadersDefaultCellStyle.BackColor = Color.White;

        // Time at index 0 is the only left-aligned column here; the rest are right-aligned except
        // Side, which is centred.
        var dgTime = new DataGridViewTextBoxColumn();
        dgTime.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dgTime.DefaultCellStyle.Font = FontStyle;
        dgTime.DefaultCellStyle.ForeColor = Color.Black;
        dgTime.ReadOnly = true;
        dgTime.Width = 60;
        dgTime.HeaderText = "Time";
        dgTime.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgTime);

        var dgD = new DataGridViewTextBoxColumn();
        dgD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgD.DefaultCellStyle.Font = FontStyle;
        dgD.DefaultCellStyle.ForeColor = Color.Black;
        dgD.ReadOnly = true;
        dgD.Width = 60;
        dgD.HeaderText = "D";
        dgD.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgD);

        var dgCost = new DataGridViewTextBoxColumn();
        dgCost.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgCost.DefaultCellStyle.Font = FontStyle;
        dgCost.DefaultCellStyle.ForeColor = Color.Black;
        dgCost.ReadOnly = true;
        dgCost.Width = 60;
        dgCost.HeaderText = "Cost";
        dgCost.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgCost);

        // At 30 pixels this is the narrowest column, sized for a short value.
        var dgSide = new DataGridViewTextBoxColumn();
        dgSide.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dgSide.DefaultCellStyle.Font = FontStyle;
        dgSide.DefaultCellStyle.ForeColor = Color.Black;
        dgSide.ReadOnly = true;
        dgSide.Width = 30;
        dgSide.HeaderText = "Side";
        dgSide.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgSide);

        var dgPts = new DataGridViewTextBoxColumn();
        dgPts.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgPts.DefaultCellStyle.Font = FontStyle;
        dgPts.DefaultCellStyle.ForeColor = Color.Black;
        dgPts.ReadOnly = true;
        dgPts.Width = 60;
        dgPts.HeaderText = "Pts";
        dgPts.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgPts);

        var dgPnL = new DataGridViewTextBoxColumn();
        dgPnL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgPnL.DefaultCellStyle.Font = FontStyle;
        dgPnL.DefaultCellStyle.ForeColor = Color.Black;
        dgPnL.ReadOnly = true;
        dgPnL.Width = 60;
        dgPnL.HeaderText = "PnL";
        dgPnL.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgPnL);

        // PID at index 6 is 90 pixels wide, the widest column in this grid.
        var dgPID = new DataGridViewTextBoxColumn();
        dgPID.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgPID.DefaultCellStyle.Font = FontStyle;
        dgPID.DefaultCellStyle.ForeColor = Color.Black;
        dgPID.ReadOnly = true;
        dgPID.Width = 90;
        dgPID.HeaderText = "PID";
        dgPID.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgPID);

        return dg;
    }
    #endregion

    #region ReturnSummary
    /// <summary>
    /// Builds the summary grid: seven read-only columns totalling 390 pixels, with U, D and Cost at
    /// 50 and the rest at 60. Pts comes before Cost here, the reverse of the records grid, so
    /// indexes differ between the two grids even for shared headers.
    /// </summary>
    public static CustomDG ReturnSummary(string name)
    {
        CustomDG dg = new ADoubleBDG();
        dg.ColumnHeadersDefaultCellStyle.Font = UIFactory.FontStyle;
        dg.Name = name;
        dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dg.BackgroundColor = Color.White;
        dg.MultiSelect = false;
        dg.AllowUserToAddRows = false;
        dg.AllowUserToDeleteRows = false;
        dg.AllowUserToOrderColumns = false;
        dg.AllowUserToResizeRows = false;
        dg.AllowUserToResizeColumns = false;
        // Rows at odd indexes (the second, fourth and so on) are shaded AliceBlue. The alternating
        // style takes precedence over column default styles, but none of the columns below set a
        // back color anyway.
        dg.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        dg.RowHeadersVisible = false;
        dg.ColumnHeadersHeight = 17;
        dg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dg.EnableHeadersVisualStyles = false;
        dg.RowHeadersDefaultCellStyle.BackColor = Color.White;
        dg.SelectionMode = DataGridViewSelectionMode.CellSelect;
        dg.EditMode = DataGridViewEditMode.EditProgrammatically;
        dg.ShowCellErrors = false;
        dg.ShowCellToolTips = false;
        dg.ShowEditingIcon = false;
        dg.ShowRowErrors = false;
        dg.Dock = DockStyle.Fill;
        dg.ReadOnly = false;
        // The last assignment wins, giving EditOnKeystroke; since every column is read-only,
        // typing still changes no cell.
        dg.EditMode = DataGridViewEditMode.EditOnKeystroke;
        dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dg.BackgroundColor = Color.White;
        dg.ColumnHeadersDefaultCellStyle.BackColor = Color.White;

        // U at index 0 and D at 1 are 50 pixels wide, narrower than the 60-pixel Pts column that
        // follows.
        var dcU = new DataGridViewTextBoxColumn();
        dcU.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcU.DefaultCellStyle.Font = FontStyle;
        dcU.DefaultCellStyle.ForeColor = Color.Black;
        dcU.ReadOnly = true;
        dcU.Width = 50;
        dcU.HeaderText = "U";
        dcU.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcU);

        var dgD = new DataGridViewTextBoxColumn();
        dgD.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgD.DefaultCellStyle.Font = FontStyle;
        dgD.DefaultCellStyle.ForeColor = Color.Black;
        dgD.ReadOnly = true;
        dgD.Width = 50;
        dgD.HeaderText = "D";
        dgD.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgD);

        var dgPts = new DataGridViewTextBoxColumn();
        dgPts.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgPts.DefaultCellStyle.Font = FontStyle;
        dgPts.DefaultCellStyle.ForeColor = Color.Black;
        dgPts.ReadOnly = true;
        dgPts.Width = 60;
        dgPts.HeaderText = "Pts";
        dgPts.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgPts);

        var dgCost = new DataGridViewTextBoxColumn();
        dgCost.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgCost.DefaultCellStyle.Font = FontStyle;
        dgCost.DefaultCellStyle.ForeColor = Color.Black;
        dgCost.ReadOnly = true;
        dgCost.Width = 50;
        dgCost.HeaderText = "Cost";
        dgCost.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgCost);

        // F.PnL at index 4 and PnL at 5 sit side by side, both read-only and 60 pixels wide.
        var dgFPnL = new DataGridViewTextBoxColumn();
        dgFPnL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgFPnL.DefaultCellStyle.Font = FontStyle;
        dgFPnL.DefaultCellStyle.ForeColor = Color.Black;
        dgFPnL.ReadOnly = true;
        dgFPnL.Width = 60;
        dgFPnL.HeaderText = "F.PnL";
        dgFPnL.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgFPnL);

        var dgPnL = new DataGridViewTextBoxColumn();
        dgPnL.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgPnL.DefaultCellStyle.Font = FontStyle;
        dgPnL.DefaultCellStyle.ForeColor = Color.Black;
        dgPnL.ReadOnly = true;
        dgPnL.Width = 60;
        dgPnL.HeaderText = "PnL";
        dgPnL.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgPnL);

        // Turnover at index 6 is the last column; the grid is returned empty for the caller to
        // fill.
        var dgTurnover = new DataGridViewTextBoxColumn();
        dgTurnover.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dgTurnover.DefaultCellStyle.Font = FontStyle;
        dgTurnover.DefaultCellStyle.ForeColor = Color.Black;
        dgTurnover.ReadOnly = true;
        dgTurnover.Width = 60;
        dgTurnover.HeaderText = "Turnover";
        dgTurnover.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgTurnover);

        return dg;
    }
    #endregion

    #region ReturnInfo
    /// <summary>
    /// Price information grid with eight 60-pixel columns, 480 pixels in all. The bid side runs Ref
    /// 0, Price 1, Ratio 2, Bid 3, and the ask side mirrors it as Ask 4, Ratio 5, Price 6, Ref 7.
    /// </summary>
    public static CustomDG ReturnInfo(string name)
    {
        // Uses the same preamble as the summary grid, including AliceBlue alternating rows, and
        // every column added below is read-only.
        CustomDG dg = new ADoubleBDG();
        dg.ColumnHeadersDefaultCellStyle.Font = UIFactory.FontStyle;
        dg.Name = name;
        dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dg.BackgroundColor = Color.White;
        dg.MultiSelect = false;
        dg.AllowUserToAddRows = false;
        dg.AllowUserToDeleteRows = false;
        dg.AllowUserToOrderColumns = false;
        dg.AllowUserToResizeRows = false;
        dg.AllowUserToResizeColumns = false;
        dg.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        dg.RowHeadersVisible = false;
        dg.ColumnHeadersHeight = 17;
        dg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dg.EnableHeadersVisualStyles = false;
        dg.RowHeadersDefaultCellStyle.BackColor = Color.White;
        dg.SelectionMode = DataGridViewSelectionMode.CellSelect;
        dg.EditMode = DataGridViewEditMode.EditProgrammatically;
        dg.ShowCellErrors = false;
        dg.ShowCellToolTips = false;
        dg.ShowEditingIcon = false;
        dg.ShowRowErrors = false;
        dg.Dock = DockStyle.Fill;
        dg.ReadOnly = false;
        // EditOnKeystroke replaces EditProgrammatically, but with all eight columns read-only no
        // cell accepts keyboard edits.
        dg.EditMode = DataGridViewEditMode.EditOnKeystroke;
        dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dg.BackgroundColor = Color.White;
        dg.ColumnHeadersDefaultCellStyle.BackColor = Color.White;

        // All eight columns share one layout: right-aligned, read-only and a literal 60 pixels.
        // Resizing any one changes the total width set out in the summary.
        var dcRef = new DataGridViewTextBoxColumn();
        dcRef.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcRef.DefaultCellStyle.Font = FontStyle;
        dcRef.DefaultCellStyle.ForeColor = Color.Black;
        dcRef.ReadOnly = true;
        dcRef.Width = 60;
        dcRef.HeaderText = "Ref";
        dcRef.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcRef);

        var dcCP = new DataGridViewTextBoxColumn();
        dcCP.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcCP.DefaultCellStyle.Font = FontStyle;
        dcCP.DefaultCellStyle.ForeColor = Color.Black;
        dcCP.ReadOnly = true;
        dcCP.Width = 60;
        dcCP.HeaderText = "Price";
        dcCP.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcCP);

        // Ratio appears twice (2 and 5), as do Price (1 and 6) and Ref (0 and 7), so cells must be
        // addressed by index rather than by header text.
        var dcCR = new DataGridViewTextBoxColumn();
        dcCR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcCR.DefaultCellStyle.Font = FontStyle;
        dcCR.DefaultCellStyle.ForeColor = Color.Black;
        dcCR.ReadOnly = true;
        dcCR.Width = 60;
        dcCR.HeaderText = "Ratio";
        dcCR.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcCR);

        // Bid at index 3 and Ask at 4 are adjacent in the middle of the grid, where the bid-side
        // and ask-side halves meet.
        var dcBidPrice = new DataGridViewTextBoxColumn();
        dcBidPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcBidPrice.DefaultCellStyle.Font = FontStyle;
        dcBidPrice.DefaultCellStyle.ForeColor = Color.Black;
        dcBidPrice.ReadOnly = true;
        dcBidPrice.Width = 60;
        dcBidPrice.HeaderText = "Bid";
        dcBidPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcBidPrice);


        var dcAskPrice = new DataGridViewTextBoxColumn();
        dcAskPrice.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcAskPrice.DefaultCellStyle.Font = FontStyle;
        dcAskPrice.DefaultCellStyle.ForeColor = Color.Black;
        dcAskPrice.ReadOnly = true;
        dcAskPrice.Width = 60;
        dcAskPrice.HeaderText = "Ask";
        dcAskPrice.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcAskPrice);


        var dcAR = new DataGridViewTextBoxColumn();
        dcAR.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcAR.DefaultCellStyle.Font = FontStyle;
        dcAR.DefaultCellStyle.ForeColor = Color.Black;
        dcAR.ReadOnly = true;
        dcAR.Width = 60;
        dcAR.HeaderText = "Ratio";
        dcAR.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcAR);

        // The ask-side counterpart of the Price column at index 1.
        var dcAP = new DataGridViewTextBoxColumn();
        dcAP.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcAP.DefaultCellStyle.Font = FontStyle;
        dcAP.DefaultCellStyle.ForeColor = Color.Black;
        dcAP.ReadOnly = true;
        dcAP.Width = 60;
        dcAP.HeaderText = "Price";
        dcAP.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcAP);

        var dcARef = new DataGridViewTextBoxColumn();
        dcARef.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        dcARef.DefaultCellStyle.Font = FontStyle;
        dcARef.DefaultCellStyle.ForeColor = Color.Black;
        dcARef.ReadOnly = true;
        dcARef.Width = 60;
        dcARef.HeaderText = "Ref";
        dcARef.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dcARef);

        return dg;
    }
    #endregion

    #region ReturnMsgBox
    /// <summary>
    /// Builds the message grid: three read-only columns, Time at 60 and Type at 90 (both centred)
    /// and Msg at 500 (left-aligned), 650 pixels in all. Unlike the summary and info grids, it sets
    /// no alternating row color.
    /// </summary>
    public static CustomDG ReturnMsgBox(string name)
    {
        CustomDG dg = new ADoubleBDG();
        dg.ColumnHeadersDefaultCellStyle.Font = UIFactory.FontStyle;
        dg.Name = name;
        dg.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dg.BackgroundColor = Color.White;
        dg.MultiSelect = false;
        dg.AllowUserToAddRows = false;
        dg.AllowUserToDeleteRows = false;
        dg.AllowUserToOrderColumns = false;
        dg.AllowUserToResizeRows = false;
        dg.AllowUserToResizeColumns = false;
        dg.RowHeadersVisible = false;
        dg.ColumnHeadersHeight = 17;
        dg.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        dg.EnableHeadersVisualStyles = false;
        dg.RowHeadersDefaultCellStyle.BackColor = Color.White;
        dg.SelectionMode = DataGridViewSelectionMode.CellSelect;
        dg.EditMode = DataGridViewEditMode.EditProgrammatically;
        dg.ShowCellErrors = false;
        dg.ShowCellToolTips = false;
        dg.ShowEditingIcon = false;
        dg.ShowRowErrors = false;
        dg.Dock = DockStyle.Fill;
        dg.ReadOnly = false;
        // Final edit mode is EditOnKeystroke, with no effect in practice because every column is
        // read-only.
        dg.EditMode = DataGridViewEditMode.EditOnKeystroke;
        dg.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        dg.BackgroundColor = Color.White;
        dg.ColumnHeadersDefaultCellStyle.BackColor = Color.White;

        // Time at index 0 is centred here, where the records grid left-aligns its Time column.
        var dgTime = new DataGridViewTextBoxColumn();
        dgTime.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dgTime.DefaultCellStyle.Font = FontStyle;
        dgTime.DefaultCellStyle.ForeColor = Color.Black;
        dgTime.ReadOnly = true;
        dgTime.Width = 60;
        dgTime.HeaderText = "Time";
        dgTime.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgTime);

        // Type at index 1 is 90 pixels wide and centred.
        var dgType = new DataGridViewTextBoxColumn();
        dgType.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dgType.DefaultCellStyle.Font = FontStyle;
        dgType.DefaultCellStyle.ForeColor = Color.Black;
        dgType.ReadOnly = true;
        dgType.Width = 90;
        dgType.HeaderText = "Type";
        dgType.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgType);

        // Msg at index 2 is fixed at 500 pixels and users cannot resize it. Under the default
        // style its text does not wrap, so longer messages are cut off at the cell edge, and with
        // cell tooltips off there is no hover popup showing the rest.
        var dgMsg = new DataGridViewTextBoxColumn();
        dgMsg.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        dgMsg.DefaultCellStyle.Font = FontStyle;
        dgMsg.DefaultCellStyle.ForeColor = Color.Black;
        dgMsg.ReadOnly = true;
        dgMsg.Width = 500;
        dgMsg.HeaderText = "Msg";
        dgMsg.SortMode = DataGridViewColumnSortMode.NotSortable;
        dg.Columns.Add(dgMsg);

        return dg;
    }
    #endregion
}
