/// <summary>
/// Numbered from 0 in declaration order, so adding a member in the middle shifts the later values.
/// </summary>
public enum DType
{
    Warrant = 0,
    CBBC,
    Equity,
}
public enum OptionRight
{
    Call = 0,
    Put,
}
public enum IType
{
    EQUITY = 0,
    INDEX,
    NONE,
}
/// <summary>
/// Values match OrdStatus codes for New through Expired, so the two enums can be cast between for
/// those states.
/// </summary>
public enum OrderStatus
{
    New = 0,
    Partial = 1,
    Full = 2,
    Cancel = 4,
    Reject = 8,
    Expired = 12,
    None = 0xFF,
}
public enum Mode
{
    Change = 0,
    LoadTemplate,
    LoadPts,
    Add,
}
public enum TemplateFieldType
{
    Vol = 0,
    BV,
    SV,
    BR,
    SR,
}
public enum MsgBoxType
{
    ORDER = 0,
    REJECT,
    WARNING,
    ERROR,
    INFO,
}
public enum OrderSide
{
    Long = 0,
    Short = 1,
}
public enum Check
{
    no = 0,
    yes = 1,
}
/// <summary>
/// One value per Add Mode item, in its order: the last row, after the rows of the same U (GM),
/// or at the cursor row.
/// </summary>
public enum AddRowType
{
    Last = 0,
    GM,
    Cursor,
}
