namespace RenviLin.N
{
    public static class ErrorMsgConverter
    {
        public static string ReturnErrMsg(ClientMessageStatus status)
        {
            switch (status)
            {
                case ClientMessageStatus.kSuccess: return "Success";
                case ClientMessageStatus.kWrongPassword: return "Wrong Password";
                case ClientMessageStatus.kInvalidAccountIndex: return "Invalid Account Index";
                case ClientMessageStatus.kInvalidLoginId: return "Invalid Login ID";
                case ClientMessageStatus.kPermissionDenied: return "Permission Denied";
                case ClientMessageStatus.kNotLogon: return "Not Logged On";
                case ClientMessageStatus.kInvalidCreditAmount: return "Invalid Credit Amount";
                case ClientMessageStatus.kInvalidMaxOrderAmount: return "Invalid Max Order Amount";
                case ClientMessageStatus.kInvalidDailyLossLimit: return "Invalid Daily Loss Limit";
                case ClientMessageStatus.kNotEnoughCredit: return "Not Enough Credit";
                case ClientMessageStatus.kNotEnoughPositionSize: return "Not Enough Position Size";
                case ClientMessageStatus.kReachMaxOrderAmount: return "Reach Max Order Amount";
                case ClientMessageStatus.kReachDailyLossLimit: return "Reach Daily Loss Limit";
                case ClientMessageStatus.kCreditCheckFailure: return "Credit Check Failure";
                case ClientMessageStatus.kReachMaxRowListSize: return "Reach Max Row List Size";
                case ClientMessageStatus.kRowNotFound: return "Row Not Found";
                case ClientMessageStatus.kRowMightBeSent: return "Row Might Be Sent";
                case ClientMessageStatus.kInvalidRowValue: return "Invalid Row Value";
                case ClientMessageStatus.kAlreadyLogon: return "Already Logged On";
                case ClientMessageStatus.KUCodeNotInList: return "U Code Not In List";
                case ClientMessageStatus.KInvalidClientOrderID: return "Invalid Client Order ID";
                default: return "Unknown Error: " + ((int)status).ToString();
            }
        }
    }
}
