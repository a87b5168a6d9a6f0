using System.Collections.Generic;

namespace RenviLin.N
{
    /// <summary>
    /// Keeps the fills of one D and the position that they make.
    /// </summary>
    public class OrderProcessor
    {
        public int D;
        public int PtsSize;
        /// <summary>Average cost of the held position.</summary>
        public double Cost;
        /// <summary>Realised profit and loss.</summary>
        public double PnL;
        public double Turnover;

        /// <summary>The fills by row id.</summary>
        private readonly Dictionary<int, List<OrderBlock>> m_s2OrderBlocks = new Dictionary<int, List<OrderBlock>>();

        public OrderProcessor(int d) { D = d; }

        /// <summary>
        /// Only a fill changes the position: a buy raises it and moves the average cost, a sell
        /// lowers it and books (price - cost) x quantity. Returns whether it was a fill.
        /// </summary>
        public bool Process(OrderBlock ob)
        {
            if (!ob.IsFill) return false;
            lock (m_s2OrderBlocks)
            {
                if (!m_s2OrderBlocks.ContainsKey(ob.RowID)) m_s2OrderBlocks[ob.RowID] = new List<OrderBlock>();
                m_s2OrderBlocks[ob.RowID].Add(ob);
            }
            Turnover += ob.Cost * ob.Shares;
            if (ob.OSide == OrderSide.Long)
            {
                Cost = (Cost * PtsSize + ob.Cost * ob.Shares) / (PtsSize + ob.Shares);
                PtsSize += ob.Shares;
            }
            else
            {
                PnL += (ob.Cost - Cost) * ob.Shares;
                PtsSize -= ob.Shares;
                if (PtsSize == 0) Cost = 0;
            }
            return true;
        }

        public Dictionary<int, List<OrderBlock>> ReturnS2OrderBlocks()
        {
            lock (m_s2OrderBlocks)
            {
                var copy = new Dictionary<int, List<OrderBlock>>();
                foreach (var kv in m_s2OrderBlocks) copy[kv.Key] = new List<OrderBlock>(kv.Value);
                return copy;
            }
        }
    }
}
