/*
 * Runs an attendance calculation for one employee over a chosen date range and prints, for each
 * day flagged for calculation, three gap values and the start and end punch times of up to four
 * shifts. The click handler sets shared fields (iDays, tempDate, the per-day condition DataSet),
 * clears the current user's temporary rows, then calls the calculation steps in a fixed order
 * before walking the days. The leave step shown here finds leave records that overlap each
 * scheduled shift, clips them to the shift's bounds, and writes them into the shift row. Queries
 * go through SqlRobinHelp, either with parameters or as literals escaped by EscapeSqlLiteral.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace FenlaLix.KQ
{
    /// <summary>
    /// frmCalculate 的摘要说明。
    /// </summary>
    public partial class frmCalculate : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scratch SQL text shared by the calculation steps; each query overwrites it right before
        /// it is run, so it holds no state from one step to the next.
        /// </summary>
        private string strSqlPublic = "";
        /// <summary>
        /// Current day as a yyyy-MM-dd string, shared by the day loop and the leave step; both
        /// overwrite it before they read it.
        /// </summary>
        private string tempDate = "";
        private string FDayType = "";
        private string FYYYYMMBegin = "";
        /// <summary>
        /// Whole days from the start date to the end date; the loops run offsets 0 to iDays
        /// inclusive, so a single-day range gives 0 and one pass.
        /// </summary>
        private int iDays;
        private int iTime;
        private int iTime1;
        private int FIfkqCalculateCondition;
        private int FIfEveryDayGenerateKqRecord;
        /// <summary>
        /// Per-day flags paired with FJcsjTime1..3, reset to 0 at the start of each calculated day.
        /// </summary>
        private int FIfJcsjFd1, FIfJcsjFd2, FIfJcsjFd3;
        private int FIfJcsjJjb1, FIfJcsjJjb2, FIfJcsjJjb3;
        private int FIfJcsjOverStandardTimeBjjb1, FIfJcsjOverStandardTimeBjjb2, FIfJcsjOverStandardTimeBjjb3;
        /// <summary>
        /// Three gap values printed for each day; they are zeroed before getFJcsjTime runs so a day
        /// never shows the previous day's values.
        /// </summary>
        private int FJcsjTime1, FJcsjTime2, FJcsjTime3;
        /// <summary>
        /// Per-day calculation conditions, indexed by day offset: row i is expected to describe the
        /// start date plus i days.
        /// </summary>
        private DataSet DateSet_kqCalculateCondition;
        /// <summary>
        /// Start punch times of shifts 1 to 4 for the current day, read for the report after
        /// temp_FDateTime_kqSource_FJcsj runs.
        /// </summary>
        private string temp_FDateTime_kqSource_FB1SbTime = "", temp_FDateTime_kqSource_FB2SbTime = "", temp_FDateTime_kqSource_FB3SbTime = "", temp_FDateTime_kqSource_FB4SbTime = "";
        /// <summary>
        /// End punch times matching the four start-time fields above.
        /// </summary>
        private string temp_FDateTime_kqSource_FB1XbTime = "", temp_FDateTime_kqSource_FB2XbTime = "", temp_FDateTime_kqSource_FB3XbTime = "", temp_FDateTime_kqSource_FB4XbTime = "";

        /// <summary>
        /// 计算：条件、刷卡、请假、排班拆分，然后逐日求班次间隔和上下班打卡。
        /// </summary>
        private void btnCalculate_Click(object sender, EventArgs e)
        {
            string strFEmpId = txtFEmpId.Text.Trim();
            string strdate0 = dtpDate0.Value.ToString("yyyy-MM-dd");
            string strdate1 = dtpDate1.Value.ToString("yyyy-MM-dd");
            string FCreator = GlobalVar.G_UserId;
            string FCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Uses Date on both pickers so the time of day is ignored; a range from the 1st to the
            // 3rd gives 2, and an end date before the start gives a negative value, so the day
            // loops do not run.
            iDays = (dtpDate1.Value.Date - dtpDate0.Value.Date).Days;
            FYYYYMMBegin = dtpDate0.Value.ToString("yyyyMM");
            // Each of these temporary tables is emptied of rows created by the current user before
            // the steps below refill them, so reruns do not stack old results.
            foreach (string strTable in new string[] { "kqCalculate_Temp_CalculateCondition", "kqCalculate_Temp_kqSource", "kqCalculate_Temp_kqPaiBanResult_New" })
            {
                SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(), CommandType.Text, "delete from " + strTable + " where FCreator=@p0", FCreator);
            }
            // The order matters: the leave step and the day loop both index
            // DateSet_kqCalculateCondition by day offset, so it must be filled before they run.
            kqCalculateCondition(strFEmpId, strdate0, strdate1, FCreator, FCreateDate);
            kqSource(strFEmpId, "", strdate0, strdate1, FCreator, FCreateDate, "");
            // Leave is mapped onto the shift rows before the next step runs, so that step sees the
            // QQ columns already set.
            kqPaiBanResult_AbsenceToWorkShift(strFEmpId, "", strdate0, strdate1, FCreator, FCreateDate, "");
            kqPaiBanResult_New(strFEmpId, "", strdate0, strdate1, FCreator, FCreateDate, "");
            txtResult.Clear();
            // Inclusive bound: iDays + 1 days are visited, and Rows[i] must exist for each one or
            // the index throws.
            for (int i = 0; i <= iDays; i++)
            {
                DataRow row = DateSet_kqCalculateCondition.Tables[0].Rows[i];
                // Only days whose condition row is flagged "1" are calculated and printed; other
                // days are skipped silently.
                if (row["FIfCalculate"].ToString().Trim() == "1")
                {
                    tempDate = row["FDate"].ToString().Trim();
                    // A chained assignment resets all six fields to 0 for this day before the
                    // helpers run.
                    FJcsjTime1 = FJcsjTime2 = FJcsjTime3 = FIfJcsjFd1 = FIfJcsjFd2 = FIfJcsjFd3 = 0;
                    getFJcsjTime(strFEmpId, tempDate, FCreator);
                    temp_FDateTime_kqSource_FJcsj(strFEmpId, tempDate, FCreator);
                    // One block per calculated day: the three gap values on the first line, then
                    // the start and end punch of each shift on its own line.
                    txtResult.AppendText(tempDate + "  间隔: " + FJcsjTime1 + ", " + FJcsjTime2 + ", " + FJcsjTime3 + Environment.NewLine
                        + "  班次1: " + temp_FDateTime_kqSource_FB1SbTime + " - " + temp_FDateTime_kqSource_FB1XbTime + Environment.NewLine
                        + "  班次2: " + temp_FDateTime_kqSource_FB2SbTime + " - " + temp_FDateTime_kqSource_FB2XbTime + Environment.NewLine
                        + "  班次3: " + temp_FDateTime_kqSource_FB3SbTime + " - " + temp_FDateTime_kqSource_FB3XbTime + Environment.NewLine
                        + "  班次4: " + temp_FDateTime_kqSource_FB4SbTime + " - " + temp_FDateTime_kqSource_FB4XbTime + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Minutes from strFirst to strSecond, counted on the database: 0 when equal, positive when
        /// strSecond is later.
        /// </summary>
        private int returnTimeInternal(string strFirst, string strSecond)
        {
            // SQL Server datediff with minute counts minute boundaries crossed, not whole elapsed
            // minutes, so 08:59:59 to 09:00:00 gives 1.
            DataSet set1 = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, " select datediff(minute,@p0,@p1) FMinutes ", strFirst, strSecond);
            // Reads the single result row; the value is turned into text and back into an int.
            return Convert.ToInt32(set1.Tables[0].Rows[0]["FMinutes"].ToString().Trim());
        }

        /// <summary>
        /// Maps leave onto scheduled work for each calculated day: every shift ('bc') or overtime
        /// ('jb') row of the employee is checked against kqCalculate_Temp_qq, and each leave record
        /// that overlaps the row is clipped to the row's start and end and written into one of
        /// three sets of QQ columns on that row. Any exception stops the whole method, and the
        /// error is logged rather than rethrown, so the caller goes on to the next step.
        /// </summary>
        private void kqPaiBanResult_AbsenceToWorkShift(string strFEmpId,string strFDeptNo,string strdate0,
            string strdate1,string FCreator,string FCreateDate,string strmesg)
       {
               string strErrorMsg =  "" ;
            try
            {
                strSqlPublic = "";
                //每日的同事间的请假不连续的，要不前一个时间的请假项目， 变成工作时间，导致算出来的值减少。
                int i = 0;
                //每日查询              
                for (i = 0; i <= iDays; i++)
                {
                    // The database adds i days to the start date; convert style 120 cut to
                    // varchar(10) yields yyyy-mm-dd, so with offset 2 the start date plus two days
                    // comes back in the same format as the FDate column.
                    string strSqlDay = " select convert(varchar(10),convert(datetime,dateadd(dd," + i + ",'" + EscapeSqlLiteral(strdate0.ToString().Trim()) + "'),120),120)   FCurrentDay,   convert(varchar(10),convert(datetime,dateadd(dd," + i + "+1,'" + EscapeSqlLiteral(strdate0.ToString().Trim()) + "'),120),120)   FCurrentTomorrow  ";
                    DataSet set1 = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlDay);
                    if (set1.Tables[0].Rows.Count > 0)
                    {
                        // If no row came back, tempDate keeps its previous value, and the date
                        // check below then compares against that older day.
                        tempDate = set1.Tables[0].Rows[0]["FCurrentDay"].ToString().Trim();
                    }
                    // The day is processed only when condition row i has this date, this employee
                    // and FIfCalculate 1; this relies on the condition rows being one per day in
                    // date order. A non-numeric FIfCalculate makes Convert.ToInt32 throw, which
                    // ends the method.
                    if ((DateSet_kqCalculateCondition.Tables[0].Rows[i]["FDate"].ToString().Trim() == tempDate.ToString().Trim()) && (DateSet_kqCalculateCondition.Tables[0].Rows[i]["FEmpId"].ToString().Trim() == strFEmpId.ToString().Trim()) && (Convert.ToInt32(DateSet_kqCalculateCondition.Tables[0].Rows[i]["FIfCalculate"].ToString().Trim()) == 1))
                    {
                        //变量
                        string WS = "" ;
                        string FSbTime = "" ;
                        string FXbTime = "" ;
                        string FBanCiXh = "" ;
                        WS = "";
                        FSbTime = "";
                        FXbTime = "";
                        FBanCiXh = "";
                        #region 为 qq
                        // Fetches shift and overtime rows for the employee, day and current user;
                        // isnull turns missing FZsj and FSjSj into 0.
                        strSqlPublic = "   select A.WS,A.FBanCiXh,A.FSbTime,A.FSbMinTime,A.FSbMaxTime,A.FXbTime,A.FXbMinTime,A.FXbMaxTime,    A.FIfSbNotDk,A.FIfXbNotDk,isnull(A.FZsj,0)  FZsj,A.FIfKg,A.FIfTqjb,A.FTqJbMaxSj,A.FIfTcjb,A.FTcJbMaxSj,    A.FJiaBan,isnull(A.FSjSj,0) FSjSj   from kqCalculate_Temp_kqPaiBanResult A	       where  (A.Fbcjbqq='bc' or A.Fbcjbqq='jb')   and  A.FEmpId='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "'  and A.FDateTime='" + EscapeSqlLiteral(tempDate.ToString().Trim()) + "'  and A.FCreator='" + EscapeSqlLiteral(FCreator.ToString().Trim()) + "' ";
                        DataSet set3 = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                        if (set3.Tables[0].Rows.Count > 0)
                        {
                            for (int z = 0; z < set3.Tables[0].Rows.Count; z++)
                            {
                                #region 第一步：已经确认是工作时间段，不中间上班打卡的情况。
                                //工作时间
                                FSbTime = set3.Tables[0].Rows[z]["FSbTime"].ToString().Trim();
                                FXbTime = set3.Tables[0].Rows[z]["FXbTime"].ToString().Trim();
                                WS = set3.Tables[0].Rows[z]["WS"].ToString().Trim();
                                FBanCiXh = set3.Tables[0].Rows[z]["FBanCiXh"].ToString().Trim();
                                //请假时间段
                                #region
                                strSqlPublic = "  select A.FEmpId,A.FTypeNo,A.FTypeName,A.FIfPunch,A.FStartDateTime,A.FEndDateTime     from kqCalculate_Temp_qq A	          where   A.FEmpId='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "'  and A.FCreator='" + EscapeSqlLiteral(FCreator.ToString().Trim()) + "'        and      (    (A.FStartDateTime<='" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "' and A.FEndDateTime>'" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "'   and A.FEndDateTime<'" + EscapeSqlLiteral(FXbTime.ToString().Trim()) + "')      or     (A.FStartDateTime<='" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "'  and A.FEndDateTime>'" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "' and A.FEndDateTime>='" + EscapeSqlLiteral(FXbTime.ToString().Trim()) + "')     or     (A.FStartDateTime>'" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "' and A.FStartDateTime<'" + EscapeSqlLiteral(FXbTime.ToString().Trim()) + "' and A.FEndDateTime>'" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "' and A.FEndDateTime<'" + EscapeSqlLiteral(FXbTime.ToString().Trim()) + "')      or     (A.FStartDateTime>'" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "' and A.FStartDateTime<'" + EscapeSqlLiteral(FXbTime.ToString().Trim()) + "' and A.FEndDateTime>'" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "'  and A.FEndDateTime>='" + EscapeSqlLiteral(FXbTime.ToString().Trim()) + "')    ) ";
                                // Slot counter, reset for each shift so the first leave
                                // overlapping that shift goes into the unsuffixed QQ columns.
                                int x = 1;
                                DataSet set4 = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                                if (set4.Tables[0].Rows.Count > 0)
                                {
                                    for (int y = 0; y < set4.Tables[0].Rows.Count; y++)
                                    {
                                        string tempQQStartTime = "";
                                        string tempQQEndTime = "";
                                        string strqqno = "" ;
                                        string strqqtype = "" ;
                                        tempQQStartTime = "";
                                        tempQQEndTime = "";
                                        strqqno = "";
                                        strqqtype = "";
                                        tempQQStartTime = set4.Tables[0].Rows[y]["FStartDateTime"].ToString().Trim();
                                        tempQQEndTime = set4.Tables[0].Rows[y]["FEndDateTime"].ToString().Trim();
                                        strqqno = set4.Tables[0].Rows[y]["FTypeNo"].ToString().Trim();
                                        strqqtype = set4.Tables[0].Rows[y]["FTypeName"].ToString().Trim();
                                        #region

                                        // Two signed minute offsets: leave start minus shift
                                        // start, and leave end minus shift end. They decide below
                                        // whether each leave edge lies inside the shift.
                                        strSqlPublic = " select datediff(minute,'" + EscapeSqlLiteral(FSbTime.ToString().Trim()) + "','" + EscapeSqlLiteral(tempQQStartTime.ToString().Trim()) + "') as  tempQQStartTime,  datediff(minute,'" + EscapeSqlLiteral(FXbTime.ToString().Trim()) + "','" + EscapeSqlLiteral(tempQQEndTime.ToString().Trim()) + "') as tempQQEndTime";
                                        string qqStartTime = "";
                                        string qqEndTime = "";
                                        qqStartTime = "";
                                        qqEndTime = "";
                                        DataSet set5 = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                                        if (set5.Tables[0].Rows.Count > 0)
                                        {
                                            // A negative start offset means the leave began before
                                            // the shift, so the shift start is used. For a shift
                                            // from 08:00 to 12:00 and leave from 07:30 to 10:00
                                            // the offsets are -30 and -120, and 08:00 to 10:00 is
                                            // stored.
                                            if (Convert.ToInt32(set5.Tables[0].Rows[0]["tempQQStartTime"].ToString().Trim()) >= 0)
                                            {
                                                qqStartTime = tempQQStartTime.ToString().Trim();
                                            }
                                            else
                                            {
                                                qqStartTime = FSbTime.ToString().Trim();
                                            }
                                            // A positive end offset means the leave runs past the
                                            // shift end, so the shift end is used instead.
                                            if (Convert.ToInt32(set5.Tables[0].Rows[0]["tempQQEndTime"].ToString().Trim()) <= 0)
                                            {
                                                qqEndTime = tempQQEndTime.ToString().Trim();
                                            }
                                            else
                                            {
                                                qqEndTime = FXbTime.ToString().Trim();
                                            }
                                            // x chooses the column set to fill: 1 writes
                                            // QQStartTime/QQEndTime/QQNo/QQType, while 2 and 3
                                            // write the versions suffixed 2 and 3.
                                            if (x == 1)
                                            {
                                                // The row is found by employee, day, WS, FBanCiXh
                                                // and creator, which is the same key the shift query
                                                // returned for this row.
                                                strSqlPublic = "   update A set A.QQStartTime='" + EscapeSqlLiteral(qqStartTime.ToString().Trim()) + "', A.QQEndTime='" + EscapeSqlLiteral(qqEndTime.ToString().Trim()) + "',A.QQNo='" + EscapeSqlLiteral(strqqno.ToString().Trim()) + "', A.QQType='" + EscapeSqlLiteral(strqqtype.ToString().Trim()) + "'    from kqCalculate_Temp_kqPaiBanResult A    where  A.FEmpId='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "'  and A.FDateTime='" + EscapeSqlLiteral(tempDate.ToString().Trim()) + "'   and  A.WS='" + EscapeSqlLiteral(WS.ToString().Trim()) + "' and A.FBanCiXh='" + EscapeSqlLiteral(FBanCiXh.ToString().Trim()) + "'   and A.FCreator='" + EscapeSqlLiteral(FCreator.ToString().Trim()) + "'   ";
                                            }
                                            else if (x == 2)
                                            {
                                                strSqlPublic = "   update A set A.QQStartTime2='" + EscapeSqlLiteral(qqStartTime.ToString().Trim()) + "', A.QQEndTime2='" + EscapeSqlLiteral(qqEndTime.ToString().Trim()) + "',A.QQNo2='" + EscapeSqlLiteral(strqqno.ToString().Trim()) + "', A.QQType2='" + EscapeSqlLiteral(strqqtype.ToString().Trim()) + "'    from kqCalculate_Temp_kqPaiBanResult A    where  A.FEmpId='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "'  and A.FDateTime='" + EscapeSqlLiteral(tempDate.ToString().Trim()) + "'   and  A.WS='" + EscapeSqlLiteral(WS.ToString().Trim()) + "' and A.FBanCiXh='" + EscapeSqlLiteral(FBanCiXh.ToString().Trim()) + "'   and A.FCreator='" + EscapeSqlLiteral(FCreator.ToString().Trim()) + "'   ";
                                            }
                                            else if (x == 3)
                                            {
                                                strSqlPublic = "   update A set A.QQStartTime3='" + EscapeSqlLiteral(qqStartTime.ToString().Trim()) + "', A.QQEndTime3='" + EscapeSqlLiteral(qqEndTime.ToString().Trim()) + "',A.QQNo3='" + EscapeSqlLiteral(strqqno.ToString().Trim()) + "', A.QQType3='" + EscapeSqlLiteral(strqqtype.ToString().Trim()) + "'    from kqCalculate_Temp_kqPaiBanResult A    where  A.FEmpId='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "'  and A.FDateTime='" + EscapeSqlLiteral(tempDate.ToString().Trim()) + "'   and  A.WS='" + EscapeSqlLiteral(WS.ToString().Trim()) + "' and A.FBanCiXh='" + EscapeSqlLiteral(FBanCiXh.ToString().Trim()) + "'   and A.FCreator='" + EscapeSqlLiteral(FCreator.ToString().Trim()) + "'   ";
                                            }

                                            SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                                        }
                                        // The counter moves on for each leave record, even when
                                        // the offset query returned no row, so the slots follow
                                        // the order of set4.
                                        x++;
                                        #endregion
                                    }
                                }                               
                                #endregion
                                #endregion
                            }
                        }
                        #endregion
                    }
                }               
            }
            catch (Exception ex)
            {
                // The message combines the stack trace and exception text and is logged under the
                // current user id.
                strErrorMsg = "";
                strErrorMsg = ex.StackTrace.ToString() + "  ; " + ex.Message.ToString();
                GlobalVar.writeReturnErrorCode(strErrorMsg, GlobalVar.G_UserId);
            }
        }    

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal without ending
        /// it early; null is returned as is.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
    }
}
