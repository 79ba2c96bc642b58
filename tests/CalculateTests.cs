/*
 * Runs the attendance calculation end to end against the database that App.config names. Each test
 * clears and seeds rows for its own employee code, drives frmCalculate through Calculate as a
 * click would, and then checks tables read back through SqlRobinHelp or the text left in
 * txtResult. Fresh has to run before seeding. Calculate sets GlobalVar.G_UserId to the same code,
 * so each test finds its rows by FEmpId or FCreator.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FenlaLix.KQ;
using Xunit;

namespace FenlaLix.KQ.Tests
{
    /// <summary>
    /// Each test makes its own rows for its own employee and creator in the MariaDB database that
    /// App.config points at, then clicks Calculate as a user would.
    /// </summary>
    public class CalculateTests
    {
        /// <summary>
        /// ExecuteNonQuery disposes the connection it is given, so every statement gets a new
        /// connection from connection().
        /// </summary>
        private static void Sql(string sql, params object[] values)
        {
            SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(), CommandType.Text, sql, values);
        }

        /// <summary>
        /// Only the first result table is read; Select() with no filter returns all of its rows as
        /// an array.
        /// </summary>
        private static DataRow[] Rows(string sql, params object[] values)
        {
            return SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, sql, values).Tables[0].Select();
        }

        // Removes what an earlier run left for this employee; the creator is the employee id too.
        private static void Fresh(string emp)
        {
            // kqHoliday is keyed by date, not by employee, so it is not cleared here; the test
            // that needs a holiday row deletes and inserts that row itself.
            foreach (string table in new[] { "kqSource", "kqSourceQk", "kqResult", "kqPaiBan", "kqAttOvertime", "kqCalculate_Temp_kqPaiBanResult", "kqCalculate_Temp_qq", "kqCalculate_Temp_kqResult" })
            {
                Sql("delete from " + table + " where FEmpId=@p0", emp);
            }
            Sql("delete from empInfo where FCode=@p0", emp);
        }

        // A schedule entry for one day, so that kqCalculateCondition marks that day to calculate.
        private static void Scheduled(string emp, DateTime day)
        {
            // Example: 2026-05-04 inserts into kqPaiBan(FEmpId,FYYMM,WS4) with FYYMM 202605. Each
            // call adds a new row, so tests that schedule a second day in the same month update a
            // WS column on that row instead.
            Sql("insert into kqPaiBan(FEmpId,FYYMM,WS" + day.Day + ") values(@p0,@p1,'A')", emp, day.ToString("yyyyMM"));
        }

        private static void Shift(string emp, string day, int banCiXh, string sb, string xb, string columns = "", params object[] values)
        {
            Sql("insert into kqCalculate_Temp_kqPaiBanResult(FEmpId,FDateTime,WS,FBanCiXh,Fbcjbqq,FSbTime,FXbTime,FCreator" + columns
                + ") values(@p0,@p1,'A',@p2,'bc',@p3,@p4,@p0" + string.Concat(values.Select((v, i) => ",@p" + (i + 5))) + ")",
                new object[] { emp, day, banCiXh, day + " " + sb, day + " " + xb }.Concat(values).ToArray());
        }

        private static string Calculate(string emp, DateTime date0, DateTime date1)
        {
            // The running user becomes the employee code, so results read back by FCreator match
            // the test's own FEmpId.
            GlobalVar.G_UserId = emp;
            using (frmCalculate form = new frmCalculate())
            {
                // The form is shown because Button.PerformClick raises Click only when the button
                // can be selected, and that requires it to be visible.
                form.Show();
                ((TextBox)form.Controls["txtFEmpId"]).Text = emp;
                ((DateTimePicker)form.Controls["dtpDate0"]).Value = date0;
                ((DateTimePicker)form.Controls["dtpDate1"]).Value = date1;
                ((Button)form.Controls["btnCalculate"]).PerformClick();
                // PerformClick runs the handler on this thread before it returns, so this is the
                // finished output.
                return form.Controls["txtResult"].Text;
            }
        }

        /// <summary>
        /// Each date from 03-02 (a Monday) to 03-09 (the next Monday) is set up to meet one
        /// condition, so the eight expected FIfCalculate values line up with the dates in order.
        /// Only 03-03 (scheduled) and 03-05 (an overtime start) are expected as 1.
        /// </summary>
        [Fact]
        public void ConditionsMarkEachDay()
        {
            const string emp = "T01";
            Fresh(emp);
            Sql("delete from kqHoliday where FDate='2026-03-09'");
            Sql("insert into kqHoliday(FDate,FType) values('2026-03-09','NY')");
            Sql("insert into empInfo(FCode,FName) values(@p0,'Test')", emp);
            Sql("insert into kqResult(FDate,FEmpId,FLockStatus) values('2026-03-02',@p0,1)", emp);
            Sql("insert into kqPaiBan(FEmpId,FYYMM,WS2,WS3) values(@p0,'202603','A','A')", emp);
            Sql("insert into kqAttOvertime(FEmpId,FStartDate) values(@p0,'2026-03-05')", emp);
            Sql("insert into kqResult(FDate,FEmpId,FLockStatus) values('2026-03-06',@p0,0)", emp);
            Sql("insert into kqSourceQk(FId,FEmpId,FDateTime) values(1,@p0,'2026-03-07 10:00:00')", emp);

            Calculate(emp, new DateTime(2026, 3, 2), new DateTime(2026, 3, 9));

            // locked, scheduled, day off, overtime, unlocked result, Saturday, Sunday, holiday
            Assert.Equal(new[] { "0", "1", "0", "1", "0", "0", "0", "0" },
                Rows("select FIfCalculate from kqCalculate_Temp_CalculateCondition where FEmpId=@p0 and FCreator=@p0 order by FDate", emp)
                    .Select(r => r[0].ToString()));
            // The days marked for calculation, 03-03 and 03-05, are expected to have no kqResult
            // row. 03-04 gets holiday type 0, 03-07 type 1, 03-08 type 2 and the kqHoliday date
            // type 3. The kqSourceQk punch on 03-07 gives G_qkcs 1. The two rows inserted
            // beforehand show an empty type, which leaves two spaces in the joined text.
            Assert.Equal(new[] { "2026-03-02  0", "2026-03-04 0 0", "2026-03-06  0", "2026-03-07 1 1", "2026-03-08 2 0", "2026-03-09 3 0" },
                Rows("select convert(varchar(10),FDate,120),isnull(FHolidayType,''),isnull(G_qkcs,0) from kqResult where FEmpId=@p0 order by FDate", emp)
                    .Select(r => string.Join(" ", r.ItemArray)));
            // 03-04 is a Wednesday, whose day type is expected as 三.
            Assert.Equal("三", Rows("select FDayType from kqResult where FEmpId=@p0 and FDate='2026-03-04'", emp)[0][0]);
        }

        [Fact]
        public void PunchesAreCollectedThroughTwoDaysPastTheRange()
        {
            const string emp = "T02";
            Fresh(emp);
            // The range is 04-01 only. Punch 1 falls before it, punch 3 has FIfLogout 1, and punch
            // 5 (04-03 08:00) lies past the end. So from kqSource only punch 2 (FIfLogout null)
            // and punch 4 (exactly 04-03 00:00) are expected, with kqSourceQk punch 6 between
            // them.
            Sql("insert into kqSource(FId,FEmpId,FDateTime,FIfLogout) values(1,@p0,'2026-03-31 23:00:00',0),(2,@p0,'2026-04-01 08:00:00',null),"
                + "(3,@p0,'2026-04-01 12:00:00',1),(4,@p0,'2026-04-03 00:00:00',0),(5,@p0,'2026-04-03 08:00:00',0)", emp);
            Sql("insert into kqSourceQk(FId,FEmpId,FDateTime) values(6,@p0,'2026-04-01 17:00:00')", emp);

            Calculate(emp, new DateTime(2026, 4, 1), new DateTime(2026, 4, 1));
            // Calculating a second time has to leave the same three rows, not add them twice.
            Calculate(emp, new DateTime(2026, 4, 1), new DateTime(2026, 4, 1));

            // isSource is expected as 1 for kqSource punches and 2 for kqSourceQk punches.
            Assert.Equal(new[] { "2 1", "6 2", "4 1" },
                Rows("select FId,isSource from kqCalculate_Temp_kqSource where FCreator=@p0 order by FDateTime", emp).Select(r => r[0] + " " + r[1]));
        }

        [Fact]
        public void LeavesAreClippedOntoTheShift()
        {
            const string emp = "T03";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 5, 4));
            Shift(emp, "2026-05-04", 1, "08:00:00", "17:00:00");
            // Against the 08:00–17:00 shift, Q1 (07–10) is expected cut to 08–10, Q2 (11–12) kept,
            // Q3 (16–18) cut to 16–17, and Q4 (18–19), which lies wholly after the shift, dropped.
            // The kept leaves fill the three QQ slots in order of start.
            Sql("insert into kqCalculate_Temp_qq(FEmpId,FTypeNo,FTypeName,FStartDateTime,FEndDateTime,FCreator) values"
                + "(@p0,'Q1','Sick','2026-05-04 07:00:00','2026-05-04 10:00:00',@p0),(@p0,'Q2','Personal','2026-05-04 11:00:00','2026-05-04 12:00:00',@p0),"
                + "(@p0,'Q3','Annual','2026-05-04 16:00:00','2026-05-04 18:00:00',@p0),(@p0,'Q4','Annual','2026-05-04 18:00:00','2026-05-04 19:00:00',@p0)", emp);

            Calculate(emp, new DateTime(2026, 5, 4), new DateTime(2026, 5, 4));

            Assert.Equal("2026-05-04 08:00:00|2026-05-04 10:00:00|Q1|Sick|2026-05-04 11:00:00|2026-05-04 12:00:00|Q2|Personal|2026-05-04 16:00:00|2026-05-04 17:00:00|Q3|Annual",
                string.Join("|", Rows("select QQStartTime,QQEndTime,QQNo,QQType,QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3"
                    + " from kqCalculate_Temp_kqPaiBanResult where FEmpId=@p0", emp)[0].ItemArray));
        }

        [Fact]
        public void ShiftsAreCutIntoWorkAndLeaveSegments()
        {
            const string emp = "T04";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 6, 1));
            Shift(emp, "2026-06-01", 1, "08:00:00", "17:00:00", ",FSjSj", 240);
            Shift(emp, "2026-06-01", 2, "18:00:00", "20:00:00");
            Sql("insert into kqCalculate_Temp_qq(FEmpId,FTypeNo,FTypeName,FStartDateTime,FEndDateTime,FCreator) values(@p0,'Q1','Sick','2026-06-01 10:00:00','2026-06-01 12:00:00',@p0)", emp);

            Calculate(emp, new DateTime(2026, 6, 1), new DateTime(2026, 6, 1));

            // Shift 1 is expected cut around the 10:00–12:00 leave into 120, 120 and 300 minutes,
            // with FJiaBan 60 on the last work segment only. Shift 2, which no leave touches,
            // stays one row with FZsj 0.
            Assert.Equal(new[] { "1 0 08:00 10:00 120 0 ", "1 1 10:00 12:00 120 0 Sick", "1 0 12:00 17:00 300 60 ", "2 0 18:00 20:00 0 0 " },
                Rows("select FBanCiXh,FIfQQ,substring(FSbTime,12,5),substring(FXbTime,12,5),FZsj,FJiaBan,isnull(FQQType,'') from kqCalculate_Temp_kqPaiBanResult_New"
                    + " where FCreator=@p0 order by FBanCiXh,FSbTime", emp).Select(r => string.Join(" ", r.ItemArray)));
        }

        [Fact]
        public void IntervalsBetweenShiftsAreShown()
        {
            const string emp = "T05";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 6, 2));
            Sql("update kqPaiBan set WS3='A' where FEmpId=@p0", emp);
            Sql("insert into kqCalculate_Temp_kqResult(FEmpId,FDate,FCreator) values(@p0,'2026-06-02',@p0),(@p0,'2026-06-03',@p0)", emp);
            Shift(emp, "2026-06-02", 1, "08:00:00", "12:00:00");
            Shift(emp, "2026-06-02", 2, "13:00:00", "17:00:00");
            Shift(emp, "2026-06-02", 3, "18:30:00", "20:00:00");
            Shift(emp, "2026-06-02", 4, "20:30:00", "22:00:00");
            Shift(emp, "2026-06-03", 1, "09:00:00", "18:00:00");

            string text = Calculate(emp, new DateTime(2026, 6, 2), new DateTime(2026, 6, 3));

            // The gaps are 12:00 to 13:00 (60), 17:00 to 18:30 (90) and 20:00 to 20:30 (30)
            // minutes, one for each pair of consecutive shifts.
            Assert.Contains("2026-06-02  间隔: 60, 90, 30", text);
            // A day with one shift shows no intervals, whatever the day before had.
            Assert.Contains("2026-06-03  间隔: 0, 0, 0", text);
        }

        [Fact]
        public void ClockInAndOutAreFoundForTheShift()
        {
            const string emp = "T06";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 6, 3));
            Sql("insert into kqCalculate_Temp_kqResult(FEmpId,FDate,FCreator) values(@p0,'2026-06-03',@p0)", emp);
            Shift(emp, "2026-06-03", 1, "08:00:00", "17:00:00", ",FSbMinTime,FSbMaxTime,FXbMinTime,FXbMaxTime",
                "2026-06-03 07:00:00", "2026-06-03 09:00:00", "2026-06-03 16:00:00", "2026-06-03 19:00:00");
            Sql("insert into kqSource(FId,FEmpId,FDateTime) values(1,@p0,'2026-06-03 07:50:00'),(2,@p0,'2026-06-03 07:55:00'),"
                + "(3,@p0,'2026-06-03 17:05:00'),(4,@p0,'2026-06-03 17:30:00')", emp);

            // 06-04: three shifts, the gap after shift 1 split (FIfJcsjFd on shift 2's row), the gap after shift 2 not.
            Sql("update kqPaiBan set WS4='A' where FEmpId=@p0", emp);
            Sql("insert into kqCalculate_Temp_kqResult(FEmpId,FDate,FCreator) values(@p0,'2026-06-04',@p0)", emp);
            const string windows = ",FSbMinTime,FSbMaxTime,FXbMinTime,FXbMaxTime,FIfJcsjFd";
            Shift(emp, "2026-06-04", 1, "08:00:00", "10:00:00", windows, "2026-06-04 07:30:00", "2026-06-04 08:30:00", "2026-06-04 09:50:00", "2026-06-04 10:15:00", 0);
            Shift(emp, "2026-06-04", 2, "10:30:00", "12:30:00", windows, "2026-06-04 10:20:00", "2026-06-04 10:50:00", "2026-06-04 12:20:00", "2026-06-04 13:00:00", 1);
            Shift(emp, "2026-06-04", 3, "13:30:00", "15:30:00", windows, "2026-06-04 13:00:00", "2026-06-04 14:00:00", "2026-06-04 15:20:00", "2026-06-04 16:30:00", 0);
            Sql("insert into kqSource(FId,FEmpId,FDateTime) values(5,@p0,'2026-06-04 07:55:00'),(6,@p0,'2026-06-04 10:02:00'),(7,@p0,'2026-06-04 10:25:00'),"
                + "(8,@p0,'2026-06-04 12:25:00'),(9,@p0,'2026-06-04 12:45:00'),(10,@p0,'2026-06-04 13:25:00')", emp);

            string text = Calculate(emp, new DateTime(2026, 6, 3), new DateTime(2026, 6, 4));

            // On 06-03 the windows are 07:00–09:00 and 16:00–19:00, and 07:50 and 17:05 are the
            // first punches in each. The expected text formats them with DateTime's
            // current-culture ToString.
            Assert.Contains("班次1: " + new DateTime(2026, 6, 3, 7, 50, 0) + " - " + new DateTime(2026, 6, 3, 17, 5, 0), text);
            // The gap after shift 2 is not split, so its clock-out is the first punch from its end (12:45), not the first in its window (12:25).
            // Shift 3, with no punch in its clock-out window, keeps none of shift 2's.
            Assert.Contains("班次2:  - " + new DateTime(2026, 6, 4, 12, 45, 0) + Environment.NewLine, text);
            Assert.Contains("班次3: " + new DateTime(2026, 6, 4, 13, 25, 0) + " - " + Environment.NewLine, text);

            // An employee code with a quote in it, which is here the creator too, finds its punches the same way.
            // Shift 2, with no punch in its clock-in window, keeps none of shift 1's.
            const string quoted = "T06'Q";
            Fresh(quoted);
            Scheduled(quoted, new DateTime(2026, 6, 3));
            Sql("insert into kqCalculate_Temp_kqResult(FEmpId,FDate,FCreator) values(@p0,'2026-06-03',@p0)", quoted);
            Shift(quoted, "2026-06-03", 1, "08:00:00", "12:00:00");
            Shift(quoted, "2026-06-03", 2, "14:00:00", "18:00:00");
            Sql("insert into kqSource(FId,FEmpId,FDateTime) values(11,@p0,'2026-06-03 07:50:00'),(12,@p0,'2026-06-03 12:05:00'),(13,@p0,'2026-06-03 18:05:00')", quoted);
            text = Calculate(quoted, new DateTime(2026, 6, 3), new DateTime(2026, 6, 3));
            Assert.Contains("班次1: " + new DateTime(2026, 6, 3, 7, 50, 0) + " - " + new DateTime(2026, 6, 3, 12, 5, 0), text);
            Assert.Contains("班次2:  - " + new DateTime(2026, 6, 3, 18, 5, 0) + Environment.NewLine, text);
        }

        // Each shift's segments as kqPaiBanResult_New wrote them: W work, Q leave, start-end:minutes.
        private static string Segments(string emp)
        {
            // substring(...,12,5) takes HH:mm from the column's yyyy-MM-dd HH:mm:ss text. GroupBy
            // keeps the order in which keys first appear, so shifts follow FBanCiXh and segments
            // follow FSbTime, giving for example 1:Q08:00-09:00=60,W09:00-12:00=180.
            return string.Join(" | ", Rows("select FBanCiXh,FIfQQ,substring(FSbTime,12,5),substring(FXbTime,12,5),FZsj from kqCalculate_Temp_kqPaiBanResult_New"
                    + " where FCreator=@p0 order by FBanCiXh,FSbTime", emp)
                .GroupBy(r => r[0].ToString())
                .Select(g => g.Key + ":" + string.Join(",", g.Select(r => (r[1].ToString() == "1" ? "Q" : "W") + r[2] + "-" + r[3] + "=" + r[4]))));
        }

        [Fact]
        public void OneLeaveCutsTheShiftByWhereItStartsAndEnds()
        {
            const string emp = "T07";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 6, 8));
            // All five shifts run 08:00–12:00 and differ only in their one leave: at the start,
            // past the end, in the middle, at the end, and starting before the shift.
            string[][] leaves = { new[] { "08:00", "09:00" }, new[] { "08:00", "13:00" }, new[] { "09:00", "10:00" }, new[] { "11:00", "12:00" }, new[] { "07:00", "09:00" } };
            for (int i = 0; i < leaves.Length; i++)
            {
                Shift(emp, "2026-06-08", i + 1, "08:00:00", "12:00:00", ",QQStartTime,QQEndTime,QQNo,QQType",
                    "2026-06-08 " + leaves[i][0] + ":00", "2026-06-08 " + leaves[i][1] + ":00", "Q", "Sick");
            }

            Calculate(emp, new DateTime(2026, 6, 8), new DateTime(2026, 6, 8));

            // Shift 5, whose leave begins at 07:00 before the shift, has no segments in the
            // expected text. Shift 2's leave is expected whole, 08:00–13:00 at 300 minutes, not
            // cut at the shift's end.
            Assert.Equal("1:Q08:00-09:00=60,W09:00-12:00=180 | 2:Q08:00-13:00=300 | 3:W08:00-09:00=60,Q09:00-10:00=60,W10:00-12:00=120"
                + " | 4:W08:00-11:00=180,Q11:00-12:00=60", Segments(emp));
        }

        [Fact]
        public void TwoLeavesCutTheShiftAroundBoth()
        {
            const string emp = "T08";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 6, 9));
            string[][] leaves = { new[] { "08:00", "09:00", "09:00", "10:00" }, new[] { "08:00", "09:00", "09:00", "12:00" }, new[] { "08:00", "09:00", "10:00", "11:00" },
                new[] { "08:00", "09:00", "10:00", "12:00" }, new[] { "09:00", "10:00", "10:00", "11:00" }, new[] { "09:00", "10:00", "10:00", "12:00" },
                new[] { "09:00", "10:00", "10:30", "11:00" }, new[] { "09:00", "10:00", "11:00", "12:00" } };
            for (int i = 0; i < leaves.Length; i++)
            {
                Shift(emp, "2026-06-09", i + 1, "08:00:00", "12:00:00", ",QQStartTime,QQEndTime,QQStartTime2,QQEndTime2",
                    "2026-06-09 " + leaves[i][0] + ":00", "2026-06-09 " + leaves[i][1] + ":00", "2026-06-09 " + leaves[i][2] + ":00", "2026-06-09 " + leaves[i][3] + ":00");
            }

            Calculate(emp, new DateTime(2026, 6, 9), new DateTime(2026, 6, 9));

            // Worked case 7: leaves at 09:00–10:00 and 10:30–11:00 leave work at 08:00–09:00,
            // 10:00–10:30 and 11:00–12:00. That makes five segments whose minutes, 60+60+30+30+60,
            // add up to the shift's 240.
            Assert.Equal("1:Q08:00-09:00=60,Q09:00-10:00=60,W10:00-12:00=120 | 2:Q08:00-09:00=60,Q09:00-12:00=180"
                + " | 3:Q08:00-09:00=60,W09:00-10:00=60,Q10:00-11:00=60,W11:00-12:00=60 | 4:Q08:00-09:00=60,W09:00-10:00=60,Q10:00-12:00=120"
                + " | 5:W08:00-09:00=60,Q09:00-10:00=60,Q10:00-11:00=60,W11:00-12:00=60 | 6:W08:00-09:00=60,Q09:00-10:00=60,Q10:00-12:00=120"
                + " | 7:W08:00-09:00=60,Q09:00-10:00=60,W10:00-10:30=30,Q10:30-11:00=30,W11:00-12:00=60 | 8:W08:00-09:00=60,Q09:00-10:00=60,W10:00-11:00=60,Q11:00-12:00=60",
                Segments(emp));
        }

        [Fact]
        public void PunchWindowsComeFromMinAndMaxTimesOrFromITime()
        {
            const string emp = "T09";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 6, 10));
            Sql("update kqPaiBan set WS11='A' where FEmpId=@p0", emp);
            Sql("insert into kqCalculate_Temp_kqResult(FEmpId,FDate,FCreator) values(@p0,'2026-06-10',@p0),(@p0,'2026-06-11',@p0)", emp);
            const string windows = ",FSbMinTime,FSbMaxTime,FXbMinTime,FXbMaxTime";
            Shift(emp, "2026-06-10", 1, "06:00:00", "08:00:00", windows, "2026-06-10 05:30:00", "2026-06-10 06:30:00", "2026-06-10 07:40:00", "2026-06-10 08:10:00");
            Shift(emp, "2026-06-10", 2, "10:00:00", "12:00:00", windows, "", "2026-06-10 10:15:00", "2026-06-10 11:40:00", "");
            Shift(emp, "2026-06-10", 3, "14:00:00", "16:00:00", windows, "2026-06-10 13:45:00", "", "", "2026-06-10 16:20:00");
            Shift(emp, "2026-06-10", 4, "18:00:00", "20:00:00");
            Shift(emp, "2026-06-11", 1, "08:00:00", "17:00:00", ",FIfSbNotDk,FIfXbNotDk", 1, 1);
            // Each window's first punch lies just inside it, with one just outside that the rules would take instead.
            string[] punches = { "05:26", "05:35", "07:37", "07:43", "08:56", "09:05", "11:37", "11:43", "13:41", "13:49", "14:57", "15:03", "16:56", "17:05", "18:57", "19:03" };
            for (int i = 0; i < punches.Length; i++)
            {
                Sql("insert into kqSource(FId,FEmpId,FDateTime) values(@p0,@p1,@p2)", i + 1, emp, "2026-06-10 " + punches[i] + ":00");
            }

            string text = Calculate(emp, new DateTime(2026, 6, 10), new DateTime(2026, 6, 11));

            Func<int, int, DateTime> at = (hour, minute) => new DateTime(2026, 6, 10, hour, minute, 0);
            // Shift 1's set lower bounds, 05:30 and 07:40, pick 05:35 and 07:43. Where no lower
            // bound is set, the expected punches fit a bound 60 minutes before the shift's start
            // or end, at 09:00, 15:00, 17:00 and 19:00.
            Assert.Contains("班次1: " + at(5, 35) + " - " + at(7, 43), text);
            Assert.Contains("班次2: " + at(9, 5) + " - " + at(11, 43), text);
            Assert.Contains("班次3: " + at(13, 49) + " - " + at(15, 3), text);
            Assert.Contains("班次4: " + at(17, 5) + " - " + at(19, 3), text);
            // With FIfSbNotDk and FIfXbNotDk both 1 and no punches on 06-11, the shift's own start
            // and end are expected, written as yyyy-MM-dd HH:mm:ss rather than in the
            // current-culture form used above.
            Assert.Contains("班次1: 2026-06-11 08:00:00 - 2026-06-11 17:00:00", text);
        }

        [Fact]
        public void AFailingStepIsLoggedAndTheCalculationGoesOn()
        {
            const string emp = "T10";
            Fresh(emp);
            Scheduled(emp, new DateTime(2026, 7, 1));
            Shift(emp, "2026-07-01", 1, "08:00:00", "17:00:00");
            // Minute 60 makes the leave's start an invalid datetime, which the step using it is
            // expected to fail on.
            Sql("insert into kqCalculate_Temp_qq(FEmpId,FTypeNo,FTypeName,FStartDateTime,FEndDateTime,FCreator) values(@p0,'Q1','Sick','2026-07-01 09:60:00','2026-07-01 10:00:00',@p0)", emp);
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // The lines already in the log are counted, so that the first line after them is the
            // one this run wrote.
            int before = File.Exists(log) ? File.ReadAllLines(log).Length : 0;

            Calculate(emp, new DateTime(2026, 7, 1), new DateTime(2026, 7, 1));

            // writeReturnErrorCode puts two spaces on each side of the user, and the user here is
            // the employee code that Calculate set as G_UserId.
            Assert.Contains("  " + emp + "  ", File.ReadAllLines(log).Skip(before).First());
            // The shift is expected as one work row with FZsj 0, as if no leave applied, and the
            // segments are still written after the logged failure.
            Assert.Equal("1:W08:00-17:00=0", Segments(emp));
        }
    }
}
