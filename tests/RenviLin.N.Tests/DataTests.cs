/*
 * Checks the program's data handling against files and objects built in the test. The shipped
 * search-result CSVs fill one dictionary keyed by code. The logger writes beside the program's
 * base folder, and a custom setting survives a save and a load. Execution reports become order
 * blocks that an OrderProcessor folds into position, cost, PnL and turnover.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace RenviLin.N.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Resolves from the test output folder rather than the current directory, so the CSVs are
        /// found wherever the runner starts.
        /// </summary>
        private static string Config(string file) { return Path.Combine(TestContext.CurrentContext.TestDirectory, "Config", file); }

        [Test]
        public void ShippedSearchResultsLoadIntoS2Info()
        {
            // Both calls fill the same dictionary, so warrant and CBBC codes end up side by side;
            // the last flag differs between the two files.
            var s2Info = new Dictionary<int, Info>();
            Assert.That(InfoGenerator.GenerateInfos(s2Info, Config("warrant_search_results.csv"), true), Is.True);
            Assert.That(InfoGenerator.GenerateInfos(s2Info, Config("cbbc_search_results.csv"), false), Is.True);
            Assert.That(s2Info[13001].IsCall, Is.True);
            Assert.That(s2Info[13001].UCode, Is.EqualTo(700));
            Assert.That(s2Info[13001].DType, Is.EqualTo(DType.Warrant));
            Assert.That(s2Info[13002].IsCall, Is.False);
            Assert.That(s2Info[55002].IsCall, Is.False);
            Assert.That(s2Info[55002].DType, Is.EqualTo(DType.CBBC));
            // The underlying is there too, so that its quotes reach the rows.
            Assert.That(s2Info[700].DType, Is.EqualTo(DType.Equity));

            // A file that does not exist gives false rather than an exception.
            Assert.That(InfoGenerator.GenerateInfos(s2Info, Config("missing.csv"), true), Is.False);
        }

        [Test]
        public void LogGoesBesideTheProgramFromAnyFolderAndSourcePath()
        {
            string elsewhere = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(elsewhere);
            // The working directory is saved and then restored in finally, so a failure here does
            // not leave later tests running inside the temporary folder.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = elsewhere;
            try
            {
                Logger.InitLogFolder();
                Logger.WriteLine("from elsewhere", "/home/trader/src/DGRow.cs", "Test");
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            // With no log folder under the working directory, the path must come from the base
            // directory; the newest file there holds this line, with the source path kept whole as
            // given.
            Assert.That(Directory.Exists(Path.Combine(elsewhere, "log")), Is.False);
            Directory.Delete(elsewhere, true);
            string log = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log")).GetFiles().OrderByDescending(f => f.LastWriteTime).First().FullName;
            Assert.That(File.ReadAllLines(log), Has.Some.EndWith("][/home/trader/src/DGRow.cs][Test] from elsewhere"));
        }

        [Test]
        public void TemplateKeepsItsRowsAndSettings()
        {
            var setting = new CustomSetting();
            setting.StoredRows.Add("3#13001#20#50#40#1.5#2.5#2");
            setting.TBOn = System.Windows.Forms.Keys.Z;
            setting.LossColor = System.Drawing.Color.Red;
            setting.DGCall2Index = new[] { 1, 0, 2 };
            string path = Path.Combine(Path.GetTempPath(), "RenviLinTest.cfg");
            UserProfile.SaveCustomSetting(setting, path);
            var loaded = UserProfile.LoadCustomSetting(path);
            // Deleted before the asserts, so a failing assert leaves no file behind.
            File.Delete(path);
            Assert.That(loaded.StoredRows, Is.EqualTo(setting.StoredRows));
            Assert.That(loaded.TBOn, Is.EqualTo(System.Windows.Forms.Keys.Z));
            // Compared as ARGB because a named Color and one rebuilt from its value are not equal
            // under Color equality.
            Assert.That(loaded.LossColor.ToArgb(), Is.EqualTo(System.Drawing.Color.Red.ToArgb()));
            Assert.That(loaded.DGCall2Index, Is.EqualTo(new[] { 1, 0, 2 }));
        }

        private static ClientOrderResponse Report(OrdStatus status, ExecType exec, Side side, long price, long qty)
        {
            // Order and execution price get the same integer, which OrderBlock scales down by 1000
            // (1234 becomes 1.234); the time string carries milliseconds.
            return new ClientOrderResponse { status_ = status, exec_type_ = exec, side_ = side, symbol_ = 13001, row_id_ = 1, order_price_ = price, execution_price_ = price, execution_quantity_ = qty, login_id_ = "TEST030", time_string_ = "20261214-10:01:02.345" };
        }

        [Test]
        public void FillsMakeThePosition()
        {
            var op = new OrderProcessor(13001);
            op.Process(OrderBlock.Parsing(Report(OrdStatus.kNew, ExecType.kNew, Side.kBuy, 300, 0)));
            op.Process(OrderBlock.Parsing(Report(OrdStatus.kFilled, ExecType.kTrade, Side.kBuy, 300, 10000)));
            op.Process(OrderBlock.Parsing(Report(OrdStatus.kFilled, ExecType.kTrade, Side.kBuy, 310, 30000)));
            op.Process(OrderBlock.Parsing(Report(OrdStatus.kPartiallyFilled, ExecType.kTrade, Side.kSell, 320, 20000)));
            // Buys of 10000 at 0.300 and 30000 at 0.310 give a cost of (3000 + 9300) / 40000 =
            // 0.3075. Selling 20000 at 0.320 leaves 20000 and earns (0.320 - 0.3075) x 20000 =
            // 250. Turnover adds every fill's value: 3000 + 9300 + 6400.
            Assert.That(op.PtsSize, Is.EqualTo(20000));
            Assert.That(op.Cost, Is.EqualTo(0.3075).Within(1e-9));
            Assert.That(op.PnL, Is.EqualTo(250).Within(1e-6));
            Assert.That(op.Turnover, Is.EqualTo(3000 + 9300 + 6400).Within(1e-6));

            // A reject and a cancel fill nothing.
            Assert.That(op.Process(OrderBlock.Parsing(Report(OrdStatus.kRejected, ExecType.kReject, Side.kBuy, 300, 0))), Is.False);
            Assert.That(op.Process(OrderBlock.Parsing(Report(OrdStatus.kCancelled, ExecType.kCancel, Side.kSell, 320, 0))), Is.False);
            Assert.That(op.PtsSize, Is.EqualTo(20000));

            // Selling the last 20000 flattens the position, and the cost returns to zero with it.
            op.Process(OrderBlock.Parsing(Report(OrdStatus.kFilled, ExecType.kTrade, Side.kSell, 300, 20000)));
            Assert.That(op.PtsSize, Is.EqualTo(0));
            Assert.That(op.Cost, Is.EqualTo(0));
            // Seven reports went in for row id 1, yet the test expects four blocks kept under that
            // row.
            Assert.That(op.ReturnS2OrderBlocks()[1].Count, Is.EqualTo(4));
        }

        [Test]
        public void ReportParsesStatusSidePriceAndTime()
        {
            var ob = OrderBlock.Parsing(Report(OrdStatus.kPartiallyFilled, ExecType.kTrade, Side.kSell, 1234, 5000));
            Assert.That(ob.Status, Is.EqualTo(OrderStatus.Partial));
            Assert.That(ob.OSide, Is.EqualTo(OrderSide.Short));
            Assert.That(ob.Cost, Is.EqualTo(1.234).Within(1e-9));
            Assert.That(ob.Shares, Is.EqualTo(5000));
            Assert.That(ob.OrderTime, Is.EqualTo(new System.DateTime(2026, 12, 14, 10, 1, 2, 345)));
            Assert.That(OrderBlock.Parsing(Report(OrdStatus.kPendingNew, ExecType.kNew, Side.kBuy, 1, 0)).Status, Is.EqualTo(OrderStatus.None));
        }
    }
}
