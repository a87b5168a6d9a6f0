/*
 * Declares two enumerations whose implicit int values count up from zero, so inserting or
 * reordering a member renumbers every later one.
 */
namespace RenviLin.N
{
    public enum ReqType
    {
        Login = 0,
        Logout,
        History,
        UpdatePassword,
        Sub,
        Add,
        Del,
        Change,
        Order,
        AddAutoSell,
        DelAutoSell,
    }
    public enum Content
    {
        Vol = 0,
        Pts,
        TBU,
        TSU,
        MaxB,
        MinS,
        AP,
        BV,
        SV,
        TBM,
        TSM,
        ENABLE24SPREAD,
    }
}	
