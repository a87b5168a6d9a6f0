/*
 * Shows status messages as rows at the top of a shared grid and plays a sound chosen by message
 * type and the current profile's settings. Init must run before any Write, because Write uses the
 * stored grid without checking it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using RenviLin.N;

public class MsgBoxWriter
{
    private static DataGridView s_dg;

    public static void Init(DataGridView dgv) { s_dg = dgv; }

    public static void Write(String str, MsgBoxType type)
    {
        // Forwards to the full overload with a white background.
        if (!str.Equals("")) Write(str, type, Color.White);
    }

    public static void Write(string str, MsgBoxType type, Color color, string timeStr = "")
    {
        // Empty messages are dropped; a null message throws here.
        if (str.Equals("")) return;

        // Without a loaded profile this sound plays for every message type.
        if (MainForm.Profile == null) Sound.Play(2);

        if (MainForm.Profile != null && MainForm.Profile.Setting != null)
        {
            if (type == MsgBoxType.ORDER)
            {
                // An order line containing " B " with spaces on both sides plays BuySound, and
                // every other order line plays SellSound.
                if (str.Contains(" B ")) Sound.Play(MainForm.Profile.Setting.BuySound);
                else Sound.Play(MainForm.Profile.Setting.SellSound);
            }
            else if (type == MsgBoxType.REJECT || type == MsgBoxType.WARNING) Sound.Play(MainForm.Profile.Setting.ErrorSound);
        }

        // These three types always get a white row, whatever colour the caller passed.
        if (type == MsgBoxType.REJECT || type == MsgBoxType.WARNING || type == MsgBoxType.ERROR)
        {
            color = Color.White;
        }

        // Invoke runs the insert on the grid's UI thread and waits for it, so Write may be called
        // from any thread.
        s_dg.Invoke(new MethodInvoker(delegate
        {
            if (timeStr == "") timeStr = DateTime.Now.ToString("HH:mm:ss");
            // Inserting at index 0 keeps the newest message on top; the type name is padded with a
            // space on each side.
            s_dg.Rows.Insert(0, new object[] { timeStr, " " + type.ToString() + " ", str });
            s_dg.Rows[0].DefaultCellStyle.BackColor = color;
        }));
    }
}
