using System;
using System.Globalization;

namespace RenviLin.N
{
    /// <summary>
    /// One execution report as the UI uses it. Prices arrive scaled by 1000.
    /// </summary>
    public class OrderBlock
    {
        public string AcctID;
        public OrderStatus Status;
        public ExecType EType;
        public string Reason;
        public int D;
        public int RowID;
        public string OrderID;
        public DateTime OrderTime;
        public OrderSide OSide;
        /// <summary>The execution price of a fill, else the order price.</summary>
        public double Cost;
        /// <summary>The quantity executed by this report.</summary>
        public int Shares;

        public bool IsFill { get { return EType == ExecType.kTrade && Shares > 0; } }

        /// <summary>
        /// A report is final when nothing of its order is left to fill.
        /// </summary>
        public bool IsDone { get { return Status == OrderStatus.Full || Status == OrderStatus.Cancel || Status == OrderStatus.Reject || Status == OrderStatus.Expired; } }

        public static OrderBlock Parsing(ClientOrderResponse resp)
        {
            OrderBlock ob = new OrderBlock();
            ob.AcctID = resp.login_id_ ?? "";
            // New through Expired share their values with OrdStatus.
            ob.Status = Enum.IsDefined(typeof(OrderStatus), (int)resp.status_) ? (OrderStatus)resp.status_ : OrderStatus.None;
            ob.EType = resp.exec_type_;
            ob.Reason = resp.reason_ ?? "";
            ob.D = (int)resp.symbol_;
            ob.RowID = (int)resp.row_id_;
            ob.OrderID = resp.order_id_ ?? "";
            DateTime t;
            ob.OrderTime = DateTime.TryParseExact(resp.time_string_, "yyyyMMdd-HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out t) ? t : DateTime.Now;
            ob.OSide = resp.side_ == Side.kBuy ? OrderSide.Long : OrderSide.Short;
            ob.Shares = (int)resp.execution_quantity_;
            ob.Cost = (ob.Shares > 0 ? resp.execution_price_ : resp.order_price_) / 1000.0;
            return ob;
        }
    }
}
