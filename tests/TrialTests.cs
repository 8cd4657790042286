/*
 * Tests of GlobalOption's trial countdown, which is counted from the FirstRun date in an options
 * XML file. A missing file is created with today's date. Thirty days are counted from that date,
 * and a date that cannot be read or lies in the future ends the trial.
 */
using System;
using System.Globalization;
using System.IO;
using LANTANIA.BLL.Global;
using Xunit;

namespace LANTANIA.MultiFC.Tests
{
    public class TrialTests
    {
        /// <summary>
        /// Writes a temporary options document holding only FirstRun.
        /// </summary>
        private static string OptionsWithFirstRun(string firstRun)
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Options><FirstRun>" + firstRun + "</FirstRun></Options>");
            return file;
        }

        private static string DaysAgo(int days)
        {
            return DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Trial_CountsThirtyDaysFromTheFirstRunKeptInTheOptions()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Options.xml");
            Assert.Equal("距试用期结束还有 30 天。", new GlobalOption(file).GetRegisterNotify());
            Assert.Contains("<FirstRun>" + DaysAgo(0) + "</FirstRun>", File.ReadAllText(file));
            // First run 29 days ago: 30 − 29 = 1 day left.
            Assert.Equal("距试用期结束还有 1 天。", new GlobalOption(OptionsWithFirstRun(DaysAgo(29))).GetRegisterNotify());
        }

        [Fact]
        public void Trial_HasEnded_AfterThirtyDaysOrForAnUnreadableOrFutureDate()
        {
            // 30 days ago leaves 0 days, which counts as ended. The unreadable value and
            // tomorrow's date end the trial too.
            foreach (string firstRun in new[] { DaysAgo(30), "soon", DaysAgo(-1) })
            {
                Assert.Equal("试用期已结束，请购买并注册。", new GlobalOption(OptionsWithFirstRun(firstRun)).GetRegisterNotify());
            }
        }
    }
}
