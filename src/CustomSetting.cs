/*
 * Holds one user's preferences as public fields with defaults: sound choices, row colours,
 * shortcut keys, header and profile toggles, window position and sizes, and saved row strings. The
 * whole object is written to and read from a file with BinaryFormatter. Reading installs
 * SettingBinder, which resolves only the types in s_settingTypes, so a file that names any other
 * type fails with SerializationException. Both Serialize and DeSerialize print serialization
 * failures to the console, rethrow them, and close the stream in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

[Serializable()]
public class CustomSetting
{
    public int MaxVol = 1000;
    public int DefaultSizeK = 100;
    public int[] DGCall2Index;
    public int[] DGPut2Index;
    public int ColColor = 0;
    public int PnLColor = 1;
    public Color ProfitColor = Color.PaleGreen;
    public Color FlatColor = Color.Yellow;
    public Color LossColor = Color.Pink;
    public Color BGColor = Color.White;
    public int RejectRed = (int)Check.yes;
    public int TBUColor = 0;
    public int BuySound = (int)Check.no;
    public int SellSound = (int)Check.yes;
    public int ErrorSound = 2;
    public int KeyUnLock = (int)Check.no;
    public bool BTriggerGuarding = false;
    public bool STriggerGuarding = false;
    public bool DTriggerGuarding = false;
    public bool SeperationLine = true;

    //Shortcut Setting
    public Keys ValAdd1 = Keys.Add;
    public Keys ValSub1 = Keys.Subtract;
    public Keys ValAdd2 = Keys.Oemplus;
    public Keys ValSub2 = Keys.OemMinus;
    public Keys RatioAdd = Keys.L;
    public Keys RatioSub = Keys.K;
    public Keys CapBid = Keys.I;
    public Keys CapAsk = Keys.O;
    public Keys TBOn = Keys.Q;
    public Keys TBOff = Keys.W;
    public Keys TSOn = Keys.E;
    public Keys TSOff = Keys.R;
    public Keys SpotCap = Keys.P;
    public int ResetRatioVol = (int)Check.no;
    public Keys HighLightRow = Keys.H;
    public Keys FuseRow = Keys.F;
    public Keys SplitRow = Keys.S;
    public Keys APCap = Keys.C;
    public Keys APUp = Keys.B;
    public Keys APDn = Keys.V;

    //Header Setting
    public bool DisplayIssuer = true;
    public bool DisplayCurU = true;
    public bool DisplayAS = true;
    public bool DisplayDervSize = true;
    public bool DisplayPnL = true;
    public bool DisplayCost = true;
    public bool DisplayPts = true;
    public bool ClickAllALS = false;
    public bool DisplayRowInfo = false;

    //Profile Setting
    public bool AlterColor = false;
    public bool DisplayExtraInfo = true;
    public int FontSizeIndex = 0;
    public bool DisableDoubleClick = false;
    public bool SellValCopy = false;
    public bool ByPass24 = true;
    public bool TurnOffBLight = true;
    public bool ResetAP = false;
    public int AddRowMode = (int)AddRowType.GM;

    //Main
    public int X = 0;
    public int Y = 0;
    public int Height = 1534;
    public int Width = 886;
    public int S1 = 1166;
    public int S2 = 384;
    public int S3 = 161;
    public int S4 = 319;

    public static void Serialize(CustomSetting obj, string fileName)
    {
        // FileMode.Create replaces any existing file. The stream is opened before the try, so an
        // open failure propagates without the console message.
        FileStream fs = new FileStream(fileName, FileMode.Create);
        BinaryFormatter formatter = new BinaryFormatter();
        try
        {
            formatter.Serialize(fs, obj);
        }
        catch (SerializationException e)
        {
            Console.WriteLine("Failed to serialize. Reason: " + e.Message);
            throw;
        }
        finally
        {
            fs.Close();
        }
    }

    public static CustomSetting DeSerialize(string fileName)
    {
        // FileMode.Open throws when the file is missing, before the try, so no message is printed
        // for that case.
        FileStream fs = new FileStream(fileName, FileMode.Open);
        try
        {
            BinaryFormatter formatter = new BinaryFormatter();
            formatter.Binder = new SettingBinder();
            // The cast throws InvalidCastException if the stream's root object is another allowed
            // type, such as a List<string>.
            var obj = (CustomSetting)formatter.Deserialize(fs);
            return obj;
        }
        catch (SerializationException e)
        {
            Console.WriteLine("Failed to deserialize. Reason: " + e.Message);
            throw;
        }
        finally
        {
            fs.Close();
        }
    }

    /// <summary>
    /// Every type the stream names must appear here. A new field of some other serialized type
    /// would make existing and future files fail to load until its type is added.
    /// </summary>
    private static readonly Type[] s_settingTypes =
    {
        typeof(CustomSetting), typeof(Color), typeof(Keys), typeof(List<string>), typeof(int[]), typeof(string[])
    };

    private sealed class SettingBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Parsing the display name keeps only the simple assembly name, so version, culture
            // and public key token in the stream are ignored.
            string asmName = new AssemblyName(assemblyName).Name;
            foreach (Type t in s_settingTypes)
            {
                // Both the full type name and the assembly's simple name must match. A Color named
                // from another assembly is therefore refused.
                if (t.FullName == typeName && t.Assembly.GetName().Name == asmName) return t;
            }
            throw new SerializationException("Unexpected type in settings file: " + typeName);
        }
    }

    /// <summary>
    /// As a static field, this is not part of the serialized object and is not restored by
    /// DeSerialize.
    /// </summary>
    public static bool IsFOK;

    //Store Order
    public List<string> StoredRows = new List<string>();
}
