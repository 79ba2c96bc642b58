/*
 * Works out the actual sign-in and sign-out times of up to four shifts for one employee on the
 * date held in the form field tempDate, and leaves them in the eight fields
 * temp_FDateTime_kqSource_FB1SbTime through temp_FDateTime_kqSource_FB4XbTime. It reads the
 * employee's scheduled shift rows from kqCalculate_Temp_kqPaiBanResult_New. For each half of each
 * row it either takes the scheduled time as it stands, when the row is flagged as needing no
 * punch, or searches kqCalculate_Temp_kqSource for punches in a time window. That window comes
 * from the row's min and max bounds or, where a bound is empty, from the scheduled time plus or
 * minus iTime minutes. The candidate punches are then narrowed with returnTimeInternal and iTime1,
 * and the form fields strSqlPublic, iTime, iTime1, tempDate and FIfJcsjFd1 to FIfJcsjFd3 are read
 * along the way, so they must hold their values before the call.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;


using System.Management;





namespace FenlaLix.KQ
{
    public partial class frmCalculate : Form
    {
        private void temp_FDateTime_kqSource_FJcsj(string strFEmpId, string strtempDate,string FCreator)
        {
            
            // Per-row flags copied from the shift row. A value of 1 makes that half of the row use
            // the scheduled time, and 0 makes it search punches. Any other value skips that half
            // entirely, so the matching FB field is left untouched by this row.
            int iFIfSbNotDk = 0;
            int iFIfXbNotDk = 0;
            // Integer settings copied from each row. Because these locals are declared outside the
            // row loop, any of them read behind an emptiness check keeps the previous row's value
            // when its column comes back empty.
            int iJcsj = 0;
            int iXiuXi = 0;
            int iFIfKg = 0;
            int iFIfTqjb = 0;

            int iFTqJbMaxSj = 0;
            int iFIfTcjb = 0;
            int iFTcJbMaxSj = 0;
            int iFJiaBan = 0;
            int iFSjSj = 0;

            int iFIfChiDao = 0;
            int iFIfZaoTui = 0;

            // Per-row copies of the shift columns, all trimmed strings. strFDateTime is the row's
            // reference time, and it is compared with the chosen punch through returnTimeInternal
            // before any punch-derived time is stored.
            string strFDateTime = "";
            string strWS = "";
            string strFBanCiXh = "";
            string strFBillNo = "";
            string strFEntryId = "";
            string strbcjbqq_LieBie = "";
            // Scheduled sign-in and sign-out times and their optional search bounds. An empty
            // bound makes the code build a window of iTime minutes around the scheduled time
            // instead. The max bounds are overwritten in place once they have been widened by 59
            // seconds.
            string strFSbTime="";
            string strFSbMinTime="";
            string strFSbMaxTime="";
            string strFXbTime="";
            string strFXbMinTime="";
            string strFXbMaxTime="";
            string strFQQStartTime="";
            string strFQQEndTime="";
            string strFQQStartTime2="";
            string strFQQEndTime2="";
            string strFQQStartTime3="";
            string strFQQEndTime3="";

            string strFQQType = "";
            string strFQQType2 = "";
            string strFQQType3 = "";

            // Holds returnTimeInternal(strFDateTime, chosen time). A value above zero is the
            // condition for writing a punch-derived time into an FB field.
            int iFDateTime_QQTimeCq = 0;

            // The punch chosen for the current row's sign-in and sign-out. Both are cleared at the
            // start of each row, so a row that finds no punch does not inherit the previous row's
            // choice.
            string strbq_SbTime_jsq = "";
            string strbq_XbTime_jsq = "";

            // Window bounds computed when the row's own bound is empty. The lower bound is the
            // scheduled time minus iTime minutes. The upper bound is the scheduled time plus iTime
            // minutes, then plus 59 seconds.
            string strFSbMinTime_Black = "";
            string strFSbMaxTime_Black = "";
            string strFXbMinTime_Black = "";
            string strFXbMaxTime_Black = "";

            // Shift number of the previous row, empty before the first row. The sign-in side
            // compares against it so that only the first row of each shift number can store a
            // sign-in time.
            string strFBanCiXhTemp = "";

            // strSqlPublic is a form field reused as the text of every query in this method. Each
            // ExecuteDataset call therefore runs whatever was assigned to it last, and the shared
            // punch execution after each bound block depends on that order.
            strSqlPublic = "";

             

            // Fetches the employee's shift rows for the date in tempDate, skipping rows whose
            // FIfQQ is set; a null FIfQQ counts as 0. The isnull wrappers give 0 or an empty
            // string for missing values. Because the where clause filters on columns of the
            // left-joined table B, rows without a matching kqCalculate_Temp_kqResult record are
            // dropped. Ordering by FBanCiXh and then FSbTime keeps rows of one shift number
            // together, earliest sign-in first, which the first-row check on strFBanCiXhTemp
            // relies on.
            strSqlPublic = "   select A.FDateTime,A.WS,A.FBanCiXh,A.FBillNo,A.FEntryId,isnull(A.Fbcjbqq_LieBie,'')  Fbcjbqq_LieBie ,A.FSbTime,isnull(A.FSbMinTime,'') FSbMinTime ,A.FSbMaxTime,A.FXbTime,A.FXbMinTime,A.FXbMaxTime, "
                                + "    A.FIfSbNotDk,A.FIfXbNotDk,isnull(A.FZsj,0)  FZsj,isnull(A.FXiuXi,0) FXiuXi,isnull(A.FIfKg,0) FIfKg,isnull(A.FIfTqjb,0)  FIfTqjb,A.FTqJbMaxSj,A.FIfTcjb,A.FTcJbMaxSj, "
                                + "    isnull(A.FJiaBan,0) FJiaBan ,isnull(A.FSjSj,0) FSjSj,"
                                + "    A.QQStartTime,A.QQEndTime,A.QQType,"
                                + "    A.QQStartTime2,A.QQEndTime2,A.QQType2,"
                                + "    A.QQStartTime3,A.QQEndTime3,A.QQType3,isnull(A.FIfChiDao,0) FIfChiDao ,isnull(A.FIfZaoTui ,0) FIfZaoTui,isnull(B.FHolidayType,'')   FHolidayType,   "
                                + "     isnull(A.FIfJcsjFd,0) FIfJcsjFd,isnull(A.FIfJcsjJjb,0) FIfJcsjJjb ,isnull(A.FIfJcsjOverStandardTimeBjjb,0) FIfJcsjOverStandardTimeBjjb ,   isnull(A.FJcsj,0) FJcsj,isnull(A.FFdMinTime,0)  FFdMinTime,isnull(A.FFdMaxTime,0) FFdMaxTime  "
                                + "     from kqCalculate_Temp_kqPaiBanResult_New A " +
                                " left join kqCalculate_Temp_kqResult B " +
                                "    on A.FEmpId=B.FEmpId and A.FDateTime=B.FDate " +
                                "    where  isnull(A.FIfQQ,0)=0   and B.FEmpId=@p0  and B.FDate= '" + tempDate.ToString().Trim() + "'    "
                                + "     and  A.FCreator=@p1  and B.FCreator=@p1   "
                                + "   order by  A.FBanCiXh,A.FSbTime  ";
            // The trimmed employee id and creator become @p0 and @p1. If the result table is
            // empty, nothing below runs.
            DataSet dsCalculate = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
            if (dsCalculate.Tables[0].Rows.Count > 0)
            {
                // Clears the results of an earlier employee or date before the rows are processed.
                // A shift number with no qualifying row therefore ends with an empty string.
                temp_FDateTime_kqSource_FB1SbTime = "";
                temp_FDateTime_kqSource_FB2SbTime = "";
                temp_FDateTime_kqSource_FB3SbTime = "";
                temp_FDateTime_kqSource_FB4SbTime = "";

                temp_FDateTime_kqSource_FB1XbTime = "";
                temp_FDateTime_kqSource_FB2XbTime = "";
                temp_FDateTime_kqSource_FB3XbTime = "";
                temp_FDateTime_kqSource_FB4XbTime = "";
 

                // Each iteration fills in the sign-in half, then the sign-out half, and finally
                // records the row's shift number for the next iteration.
                for (int iCalculate = 0; iCalculate < dsCalculate.Tables[0].Rows.Count; iCalculate++)
                {
                    strbq_SbTime_jsq = strbq_XbTime_jsq = "";
                    strFDateTime = dsCalculate.Tables[0].Rows[iCalculate]["FDateTime"].ToString().Trim();
                    strWS = dsCalculate.Tables[0].Rows[iCalculate]["WS"].ToString().Trim();

                    // An empty shift number becomes "0". That value matches none of the "1" to "4"
                    // branches below, so such a row still runs its punch queries but never writes
                    // an FB field. It does still update strFBanCiXhTemp.
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FBanCiXh"].ToString().Trim() == "")
                    {
                        strFBanCiXh = "0";
                    }
                    else
                    {
                        strFBanCiXh = dsCalculate.Tables[0].Rows[iCalculate]["FBanCiXh"].ToString().Trim();
                    }

                    strFBillNo = dsCalculate.Tables[0].Rows[iCalculate]["FBillNo"].ToString().Trim();
                    strFEntryId = dsCalculate.Tables[0].Rows[iCalculate]["FEntryId"].ToString().Trim();
                    strbcjbqq_LieBie = dsCalculate.Tables[0].Rows[iCalculate]["Fbcjbqq_LieBie"].ToString().Trim();
                    // Times are kept as trimmed strings and later spliced into SQL literals for
                    // DATEADD and BETWEEN. Their text must therefore be in a form SQL Server can
                    // convert to a datetime.
                    strFSbTime = dsCalculate.Tables[0].Rows[iCalculate]["FSbTime"].ToString().Trim();
                    strFSbMinTime = dsCalculate.Tables[0].Rows[iCalculate]["FSbMinTime"].ToString().Trim();
                    strFSbMaxTime = dsCalculate.Tables[0].Rows[iCalculate]["FSbMaxTime"].ToString().Trim();
                    strFXbTime = dsCalculate.Tables[0].Rows[iCalculate]["FXbTime"].ToString().Trim();
                    strFXbMinTime = dsCalculate.Tables[0].Rows[iCalculate]["FXbMinTime"].ToString().Trim();
                    strFXbMaxTime = dsCalculate.Tables[0].Rows[iCalculate]["FXbMaxTime"].ToString().Trim();
                    // These two flags are neither wrapped in isnull in the query nor checked for
                    // emptiness here. A null column becomes an empty string, and Convert.ToInt32
                    // then throws a FormatException.
                    iFIfSbNotDk = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FIfSbNotDk"].ToString().Trim());
                    iFIfXbNotDk = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FIfXbNotDk"].ToString().Trim());

                    iJcsj = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FZsj"].ToString().Trim());
                    // The emptiness checks keep Convert.ToInt32 from failing on an empty string.
                    // Most of these columns are already isnull-wrapped to 0 in the query, but
                    // FTqJbMaxSj, FIfTcjb and FTcJbMaxSj are not. When one of those is empty, its
                    // variable simply keeps the previous row's value.
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FXiuXi"].ToString().Trim() != "")
                    {
                        iXiuXi = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FXiuXi"].ToString().Trim());
                    }

                    if (dsCalculate.Tables[0].Rows[iCalculate]["FIfKg"].ToString().Trim() != "")
                    {
                        iFIfKg = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FIfKg"].ToString().Trim());
                    }

                  
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FIfTqjb"].ToString().Trim() != "")
                    {
                        iFIfTqjb = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FIfTqjb"].ToString().Trim());
                    }
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FTqJbMaxSj"].ToString().Trim() != "")
                    {
                        iFTqJbMaxSj = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FTqJbMaxSj"].ToString().Trim());
                    }
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FIfTcjb"].ToString().Trim() != "")
                    {
                        iFIfTcjb = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FIfTcjb"].ToString().Trim());
                    }
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FTcJbMaxSj"].ToString().Trim() != "")
                    {
                        iFTcJbMaxSj = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FTcJbMaxSj"].ToString().Trim());
                    }
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FJiaBan"].ToString().Trim() != "")
                    {
                        iFJiaBan = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FJiaBan"].ToString().Trim());
                    }
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FSjSj"].ToString().Trim() != "")
                    {
                        iFSjSj = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FSjSj"].ToString().Trim());
                    }
                    
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FIfChiDao"].ToString().Trim() != "")
                    {
                        iFIfChiDao = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FIfChiDao"].ToString().Trim());
                    }
                    if (dsCalculate.Tables[0].Rows[iCalculate]["FIfZaoTui"].ToString().Trim() != "")
                    {
                        iFIfZaoTui = Convert.ToInt32(dsCalculate.Tables[0].Rows[iCalculate]["FIfZaoTui"].ToString().Trim());
                    }
                 
                    // Three start, end and type triples are copied from the row's QQ columns as
                    // trimmed strings. The QQ columns themselves are not wrapped in isnull.
                    strFQQStartTime = dsCalculate.Tables[0].Rows[iCalculate]["QQStartTime"].ToString().Trim();
                    strFQQEndTime = dsCalculate.Tables[0].Rows[iCalculate]["QQEndTime"].ToString().Trim();
                    strFQQType = dsCalculate.Tables[0].Rows[iCalculate]["QQType"].ToString().Trim();

                    strFQQStartTime2 = dsCalculate.Tables[0].Rows[iCalculate]["QQStartTime2"].ToString().Trim();
                    strFQQEndTime2 = dsCalculate.Tables[0].Rows[iCalculate]["QQEndTime2"].ToString().Trim();
                    strFQQType2 = dsCalculate.Tables[0].Rows[iCalculate]["QQType2"].ToString().Trim();

                    strFQQStartTime3 = dsCalculate.Tables[0].Rows[iCalculate]["QQStartTime3"].ToString().Trim();
                    strFQQEndTime3 = dsCalculate.Tables[0].Rows[iCalculate]["QQEndTime3"].ToString().Trim();
                    strFQQType3 = dsCalculate.Tables[0].Rows[iCalculate]["QQType3"].ToString().Trim();
                    #region 上班
                    // Sign-in needs no punch here, so the scheduled FSbTime is taken as the actual
                    // sign-in.
                    if (iFIfSbNotDk == 1)//签到不打卡
                    {
                        iFDateTime_QQTimeCq = returnTimeInternal(strFDateTime, strFSbTime);

                        #region 赋值前实际签卡
                        // The field is written only when the shift number differs from the
                        // previous row's, which means only from the first row of each shift
                        // number. Rows are sorted by FSbTime, so that row carries the earliest
                        // scheduled sign-in. For example, rows (1, 08:00) and (1, 13:00) leave
                        // FB1SbTime at 08:00.
                        if (strFBanCiXh == "1")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                temp_FDateTime_kqSource_FB1SbTime = strFSbTime.ToString().Trim();

                            }
                        }
                        else if (strFBanCiXh == "2")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                temp_FDateTime_kqSource_FB2SbTime = strFSbTime.ToString().Trim();
                            }
                        }
                        else if (strFBanCiXh == "3")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                temp_FDateTime_kqSource_FB3SbTime = strFSbTime.ToString().Trim();
                            }                            
                    
                        }
                        else if (strFBanCiXh == "4")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                temp_FDateTime_kqSource_FB4SbTime = strFSbTime.ToString().Trim();
                            }
                            
                    
                        }
                        #endregion
                    }
                    else if (iFIfSbNotDk == 0)
                    {

                        // Both bounds are present, so the row's own window is used and only its
                        // upper end is widened.
                        if (strFSbMinTime.ToString().Trim() != "" && strFSbMaxTime.ToString().Trim() != "")
                        {
                            // SQL Server's DATEADD adds 59 seconds, so BETWEEN, which includes
                            // both ends, also accepts punches later in the last minute. For
                            // example, a max of 08:30:00 becomes 08:30:59, so a punch at 08:30:40
                            // qualifies. The widened value replaces strFSbMaxTime and is used by
                            // every query in this block.
                            strSqlPublic = "  select DATEADD( second,59,'"+strFSbMaxTime.ToString().Trim()+"')   FSbMaxTime ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFSbMaxTime = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FSbMaxTime"].ToString().Trim(); 
                            }


                            // The latest punch in the window (descending order, top 1) becomes the
                            // starting candidate. If there is no punch in the window, the
                            // candidate stays an empty string.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                        + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_SbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }
                            #region 打卡
                            // This applies to shift 2 with FIfJcsjFd1 set, and likewise to shift 3
                            // with FIfJcsjFd2 and shift 4 with FIfJcsjFd3. The punches in the
                            // window are counted first. With two or more, only the latest one
                            // reaches the selection loop. With fewer, the query gets 1=0 so it
                            // returns no rows, and the candidate is cleared, leaving this row
                            // without a sign-in punch.
                            if (strFBanCiXh == "2" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                          + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                          + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Example: punches at 12:50 and 13:05 give two rows, so the top 1
                                // query returns 13:05 and that matches the seeded candidate. A
                                // single punch at 13:05 gives one row, which is below the
                                // threshold, so the row ends with an empty candidate.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    // The added 1=0 makes the later execution return an empty
                                    // table. The selection loop then does not run, and the cleared
                                    // candidate stands.
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }
                                 
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd2 == 1)
                            {
                                // Same count rule as for shift 2, here switched on by FIfJcsjFd2.
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }
                            
                            }
                            else if (strFBanCiXh == "4" && FIfJcsjFd3 == 1)
                            {
                                // Same count rule again, switched on by FIfJcsjFd3 for shift 4.
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }
                            
                            
                            }
                            else
                            {
                                // Default case for shift 1, shift 0, and shifts whose flag is not
                                // 1. Every punch in the window goes to the selection loop, latest
                                // first.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                          + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                          + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                            }
                             
                            #endregion


                        }

                        // Only the upper bound is set, so the lower bound becomes FSbTime minus
                        // iTime minutes. For example, FSbTime 08:00 and iTime 30 give 07:30. The
                        // given max is widened by 59 seconds as in the first block, while
                        // strFSbMinTime itself stays empty.
                        if (strFSbMinTime.ToString().Trim() == "" && strFSbMaxTime.ToString().Trim() != "")
                        {
                            #region 无最小时间

                          

                            // The DATEADD result comes back as a DataSet value. It is turned into
                            // a string and spliced into the following queries as a literal.
                            strSqlPublic = "  select  DATEADD( minute,-" + iTime.ToString().Trim() + ",'"+strFSbTime.ToString().Trim()+"')   FSbMinTime_Black ";
                            DataSet dsTemp_Black = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_Black.Tables[0].Rows.Count > 0)
                            {
                                strFSbMinTime_Black = dsTemp_Black.Tables[0].Rows[0]["FSbMinTime_Black"].ToString().Trim();
                            }

                            strSqlPublic = "  select DATEADD( second,59,'" + strFSbMaxTime.ToString().Trim() + "')   FSbMaxTime ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFSbMaxTime = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FSbMaxTime"].ToString().Trim(); 
                            }

                            


                            // The seeding query and the shift-specific count rules follow the
                            // first block, with strFSbMinTime_Black as the lower bound.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                        + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_SbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }

                            #region 打卡
                            if (strFBanCiXh == "2" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                         + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                         + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Two or more punches in the widened window keep the latest one.
                                // Fewer clear the candidate, exactly as in the first block.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd2 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Same count rule for shift 3 under FIfJcsjFd2, with the computed
                                // lower bound.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }

                            }
                            else if (strFBanCiXh == "4" && FIfJcsjFd3 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Same count rule for shift 4 under FIfJcsjFd3, with the computed
                                // lower bound.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }


                            }
                            else
                            {
                                // Every punch between the computed lower bound and the widened
                                // max, latest first.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                          + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                          + "' and  '" + strFSbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                            }
                            #endregion


                            #endregion
                        }
                        // Only the lower bound is set, so the upper bound becomes FSbTime plus
                        // iTime minutes, then plus 59 seconds. For example, FSbTime 08:00 and
                        // iTime 30 give 08:30:59.
                        if (strFSbMinTime.ToString().Trim() != "" && strFSbMaxTime.ToString().Trim() == "")
                        {
                            #region 无最大时间

                            strSqlPublic = "  select  DATEADD( minute," + iTime.ToString().Trim() + ",'" + strFSbTime.ToString().Trim() + "')   FSbMaxTime_Black ";
                            DataSet dsTemp_Black = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_Black.Tables[0].Rows.Count > 0)
                            {
                                strFSbMaxTime_Black = dsTemp_Black.Tables[0].Rows[0]["FSbMaxTime_Black"].ToString().Trim();
                            }

                            // The 59 seconds are added in a second DATEADD query on the computed
                            // bound, not on strFSbMaxTime, which stays empty in this block.
                            strSqlPublic = "  select DATEADD( second,59,'" + strFSbMaxTime_Black.ToString().Trim() + "')   FSbMaxTime_Black ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFSbMaxTime_Black = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FSbMaxTime_Black"].ToString().Trim();
                            } 

                            // The row's own lower bound and the computed upper bound frame both
                            // the seeding query and the punch query.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                        + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_SbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }

                            #region 打卡
                            if (strFBanCiXh == "2" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                         + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                         + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // The count rule for shift 2 again, now over the window from
                                // FSbMinTime to the computed upper bound.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd2 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Count rule for shift 3 under FIfJcsjFd2 in this window.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }

                            }
                            else if (strFBanCiXh == "4" && FIfJcsjFd3 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Count rule for shift 4 under FIfJcsjFd3 in this window.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }


                            }
                            else
                            {
                                // Every punch in the window, latest first, for the shifts without
                                // a count rule.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                          + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime.ToString().Trim()
                                          + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                            }
                            #endregion


                            #endregion
                        }
                        // Neither bound is set, so the window is centred on FSbTime. It runs from
                        // iTime minutes before to iTime minutes plus 59 seconds after. For
                        // example, FSbTime 08:00 and iTime 30 give 07:30 to 08:30:59.
                        if (strFSbMinTime.ToString().Trim() == "" && strFSbMaxTime.ToString().Trim() == "")
                        {
                            #region 无最小时间和最大时间

                          

                            strSqlPublic = "  select  DATEADD( minute,-" + iTime.ToString().Trim() + ",'" + strFSbTime.ToString().Trim() + "')   FSbMinTime_Black ";
                            DataSet dsTemp_Black = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_Black.Tables[0].Rows.Count > 0)
                            {
                                strFSbMinTime_Black = dsTemp_Black.Tables[0].Rows[0]["FSbMinTime_Black"].ToString().Trim();
                            }

                            // The upper bound is computed separately from the lower one, and both
                            // start from FSbTime.
                            strSqlPublic = "  select  DATEADD( minute," + iTime.ToString().Trim() + ",'" + strFSbTime.ToString().Trim() + "')   FSbMaxTime_Black ";
                            DataSet dsTemp_Black_Max = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_Black_Max.Tables[0].Rows.Count > 0)
                            {
                                strFSbMaxTime_Black = dsTemp_Black_Max.Tables[0].Rows[0]["FSbMaxTime_Black"].ToString().Trim();
                            }

                            strSqlPublic = "  select DATEADD( second,59,'" + strFSbMaxTime_Black.ToString().Trim() + "')   FSbMaxTime_Black ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFSbMaxTime_Black = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FSbMaxTime_Black"].ToString().Trim();
                            }

                             

                            // As in the other blocks, the latest punch in this centred window
                            // seeds the candidate.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                        + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_SbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }

                            #region 打卡
                            if (strFBanCiXh == "2" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                         + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                         + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Count rule for shift 2 under FIfJcsjFd1 over the centred window.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd2 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Count rule for shift 3 under FIfJcsjFd2 over the centred window.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }

                            }
                            else if (strFBanCiXh == "4" && FIfJcsjFd3 == 1)
                            {
                                strSqlPublic = "  select    FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                DataSet dsTs = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                                // Count rule for shift 4 under FIfJcsjFd3 over the centred window.
                                if (dsTs.Tables[0].Rows.Count >= 2)
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                                }
                                else
                                {
                                    strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                           + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                           + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1  and 1=0   order by A.FDateTime desc ";

                                    strbq_SbTime_jsq = "";
                                }


                            }
                            else
                            {
                                // All punches in the centred window, latest first.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                          + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFSbMinTime_Black.ToString().Trim()
                                          + "' and  '" + strFSbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime desc ";

                            }
                            #endregion 

                            #endregion


                        } 

 
 
                        // Runs whichever punch query the matching block left in strSqlPublic. For
                        // the count-rule shifts, that is either the single latest punch or the
                        // empty 1=0 query.
                        DataSet dsTemp_FDateTime_kqSource_Sb = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                        if (dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows.Count > 0)
                        {

                            // Rows come latest first, so each iteration looks at an earlier punch
                            // than the one before it, and an assignment made later in the loop
                            // wins.
                            for (int iii_Sb = 0; iii_Sb < dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows.Count; iii_Sb++)
                            {
                                // FId and isSource are parsed with Convert.ToInt32, so each punch
                                // row needs numeric text in both columns or the conversion throws.
                                int FId1 = Convert.ToInt32(dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["FId"].ToString().Trim());
                                string FEmpId1 = dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["FEmpId"].ToString().Trim();
                                string FDateTime1 = dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["FDateTime"].ToString().Trim();

                                int isSource1 = Convert.ToInt32(dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["isSource"].ToString().Trim());

                                #region 判断取值
                                // Each punch is compared with the scheduled FSbTime through
                                // returnTimeInternal. When returnTimeInternal(punch, FSbTime) is
                                // zero or more, the punch replaces the candidate if
                                // returnTimeInternal(FSbTime, candidate) is positive, or if
                                // returnTimeInternal(punch, candidate) is at most iTime1. When
                                // that first result is negative, the punch replaces the candidate
                                // unconditionally.
                                if (returnTimeInternal(FDateTime1,strFSbTime)>=0)
                                {
                                    if (returnTimeInternal(strFSbTime, strbq_SbTime_jsq) > 0)
                                    {
                                        strbq_SbTime_jsq = FDateTime1;

                                    }
                                    // This second test runs after the first, so it reads the
                                    // candidate that the first test may just have replaced.
                                    if (returnTimeInternal(FDateTime1, strbq_SbTime_jsq) <= iTime1)
                                    {
                                        strbq_SbTime_jsq = FDateTime1;
                                    }
                                }
                                else if (returnTimeInternal(FDateTime1, strFSbTime) < 0)
                                {
                                    strbq_SbTime_jsq = FDateTime1;
                                }
                                #endregion
                            }

                        }

                        // The row's FDateTime is compared with the chosen punch. Only a positive
                        // result lets the punch be stored; otherwise the field keeps its reset
                        // value or an earlier row's value.
                        iFDateTime_QQTimeCq = returnTimeInternal(strFDateTime, strbq_SbTime_jsq);

                        #region 赋值前实际签卡
                        // Storing needs both the first-row check and a positive comparison. If the
                        // first row of a shift number fails the comparison, later rows of that
                        // number cannot fill the field, because their shift number equals
                        // strFBanCiXhTemp.
                        if (strFBanCiXh == "1")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                if (iFDateTime_QQTimeCq > 0)
                                {


                                    temp_FDateTime_kqSource_FB1SbTime = strbq_SbTime_jsq.ToString().Trim();
                                }
                            }
                        }
                        else if (strFBanCiXh == "2")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                if (iFDateTime_QQTimeCq > 0)
                                {
                                    temp_FDateTime_kqSource_FB2SbTime = strbq_SbTime_jsq.ToString().Trim();
                                }
                            }
                        }
                        else if (strFBanCiXh == "3")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                if (iFDateTime_QQTimeCq > 0)
                                {
                                    temp_FDateTime_kqSource_FB3SbTime = strbq_SbTime_jsq.ToString().Trim();
                                }
                            }
                        }
                        else if (strFBanCiXh == "4")
                        {
                            if (strFBanCiXhTemp.ToString().Trim() != strFBanCiXh.ToString().Trim())
                            {
                                if (iFDateTime_QQTimeCq > 0)
                                {
                                    temp_FDateTime_kqSource_FB4SbTime = strbq_SbTime_jsq.ToString().Trim();
                                }
                            }
                        }
                        #endregion
                    }
                    #endregion

                    #region 下班
                    // Sign-out needs no punch here, so the scheduled FXbTime is stored. There is
                    // no first-row check on this side, so with several rows of one shift number
                    // the last row, the one with the latest FSbTime, sets the value.
                    if (iFIfXbNotDk == 1)
                    {
                        iFDateTime_QQTimeCq = returnTimeInternal(strFDateTime, strFXbTime);

                        #region 赋值前实际签卡
                        if (strFBanCiXh == "1")
                        {

                            temp_FDateTime_kqSource_FB1XbTime = strFXbTime.ToString().Trim();

                        }
                        else if (strFBanCiXh == "2")
                        {

                                temp_FDateTime_kqSource_FB2XbTime = strFXbTime.ToString().Trim();

                        }
                        else if (strFBanCiXh == "3")
                        {

                                temp_FDateTime_kqSource_FB3XbTime = strFXbTime.ToString().Trim();

                        }
                        else if (strFBanCiXh == "4")
                        {

                                temp_FDateTime_kqSource_FB4XbTime = strFXbTime.ToString().Trim();

                        }
                        #endregion
                    }
                    else if (iFIfXbNotDk == 0)
                    {
                        // Both bounds are present, so the row's window is used with its upper end
                        // widened by 59 seconds.
                        if (strFXbMinTime.ToString().Trim() != "" && strFXbMaxTime.ToString().Trim() != "")
                        {
                            // For example, an FXbMaxTime of 18:00:00 becomes 18:00:59 and replaces
                            // strFXbMaxTime for the queries below.
                            strSqlPublic = "  select DATEADD( second,59,'" + strFXbMaxTime.ToString().Trim() + "')   FXbMaxTime ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFXbMaxTime = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FXbMaxTime"].ToString().Trim(); 
                            }

                            // Ascending order means top 1 is the earliest punch in the window.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime  ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_XbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }
                             
                            #region 打卡
                            // Shift 1 with FIfJcsjFd1, shift 2 with FIfJcsjFd2 and shift 3 with
                            // FIfJcsjFd3 pass only the earliest punch to the selection loop.
                            // Unlike sign-in there is no count check, and each flag pairs with a
                            // shift number one lower than on the sign-in side.
                            if (strFBanCiXh == "1" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                         + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                         + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                            
                            }
                            else if (strFBanCiXh == "2" && FIfJcsjFd2 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                                   
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd3 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                                  
                            }

                            else 
                            {
                                // Shift 4, shift 0, and shifts whose flag is not 1 get every punch
                                // in the window, earliest first.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";
                            
                                 
                            }

                            #endregion


                        }

                        // Only the upper bound is set, so the lower bound becomes FXbTime minus
                        // iTime minutes. For example, FXbTime 17:30 and iTime 30 give 17:00. The
                        // given max is widened by 59 seconds.
                        if (strFXbMinTime.ToString().Trim() == "" && strFXbMaxTime.ToString().Trim() != "")
                        {
                            #region 最小时间为空

                            strSqlPublic = "  select  DATEADD( minute,-" + iTime.ToString().Trim() + ",'"+strFXbTime.ToString().Trim()+"')   FXbMinTime_Black ";
                            DataSet dsXiaBan = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsXiaBan.Tables[0].Rows.Count > 0)
                            {
                                strFXbMinTime_Black = dsXiaBan.Tables[0].Rows[0]["FXbMinTime_Black"].ToString().Trim();
                            }

                            strSqlPublic = "  select DATEADD( second,59,'" + strFXbMaxTime.ToString().Trim() + "')   FXbMaxTime ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFXbMaxTime = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FXbMaxTime"].ToString().Trim(); 
                            }

                            // The earliest punch between the computed lower bound and the widened
                            // max seeds the candidate.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime  ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_XbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }

                            #region 打卡
                            // The shift-to-flag pairing and top 1 rule are the same as in the
                            // first sign-out block, over this window.
                            if (strFBanCiXh == "1" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                         + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                         + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                            
                            }
                            else if (strFBanCiXh == "2" && FIfJcsjFd2 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                            
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd3 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                                 
                            }

                            else
                            {
                                // All punches in this window, earliest first, for the remaining
                                // shift numbers.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                                   
                            }

                            #endregion


                            #endregion
                        }
                        // Only the lower bound is set, so the upper bound becomes FXbTime plus
                        // iTime minutes plus 59 seconds. For example, 17:30 and iTime 30 give
                        // 18:00:59.
                        if (strFXbMinTime.ToString().Trim() != "" && strFXbMaxTime.ToString().Trim() == "")
                        {
                            #region 最大时间为空

                            strSqlPublic = "  select  DATEADD( minute," + iTime.ToString().Trim() + ",'" + strFXbTime.ToString().Trim() + "')   FXbMaxTime_Black ";
                            DataSet dsXiaBan = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsXiaBan.Tables[0].Rows.Count > 0)
                            {
                                strFXbMaxTime_Black = dsXiaBan.Tables[0].Rows[0]["FXbMaxTime_Black"].ToString().Trim();
                            }

                            strSqlPublic = "  select DATEADD( second,59,'" + strFXbMaxTime_Black.ToString().Trim() + "')   FXbMaxTime_Black ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFXbMaxTime_Black = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FXbMaxTime_Black"].ToString().Trim();
                            }

                            // The row's FXbMinTime and the computed upper bound frame the seeding
                            // query and the punch query; strFXbMaxTime stays empty here.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime  ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_XbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }

                            #region 打卡
                            // Earliest punch only, for the flag-enabled shifts 1 to 3.
                            if (strFBanCiXh == "1" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                         + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                         + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                              
                            }
                            else if (strFBanCiXh == "2" && FIfJcsjFd2 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                              
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd3 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                               
                            }
                            else
                            {
                                // Every punch in the window, earliest first, otherwise.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                            
                            }

                            #endregion


                            #endregion
                        }
                        // Neither bound is set, so the window is centred on FXbTime. For example,
                        // FXbTime 17:30 and iTime 30 give 17:00 to 18:00:59.
                        if (strFXbMinTime.ToString().Trim() == "" && strFXbMaxTime.ToString().Trim() == "")
                        {
                            #region 无最大最小时间

                       

                            strSqlPublic = "  select  DATEADD( minute,-" + iTime.ToString().Trim() + ",'" + strFXbTime.ToString().Trim() + "')   FXbMinTime_Black ";
                            DataSet dsTemp_Black = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_Black.Tables[0].Rows.Count > 0)
                            {
                                strFXbMinTime_Black = dsTemp_Black.Tables[0].Rows[0]["FXbMinTime_Black"].ToString().Trim();
                            }


                            strSqlPublic = "  select  DATEADD( minute," + iTime.ToString().Trim() + ",'" + strFXbTime.ToString().Trim() + "')   FXbMaxTime_Black ";
                            DataSet dsTemp_Black_Max = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_Black_Max.Tables[0].Rows.Count > 0)
                            {
                                strFXbMaxTime_Black = dsTemp_Black_Max.Tables[0].Rows[0]["FXbMaxTime_Black"].ToString().Trim();
                            }

                            strSqlPublic = "  select DATEADD( second,59,'" + strFXbMaxTime_Black.ToString().Trim() + "')   FXbMaxTime_Black ";
                            DataSet dsTemp_FDateTime_kqSource_Time = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);
                            if (dsTemp_FDateTime_kqSource_Time.Tables[0].Rows.Count > 0)
                            {
                                strFXbMaxTime_Black = dsTemp_FDateTime_kqSource_Time.Tables[0].Rows[0]["FXbMaxTime_Black"].ToString().Trim();
                            }

                            // The earliest punch in the centred window seeds the candidate.
                            strSqlPublic = "  select top 1 FDateTime   from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime  ";


                            DataSet dsTemp_FDateTime_kqSource = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                            if (dsTemp_FDateTime_kqSource.Tables[0].Rows.Count > 0)
                            {
                                strbq_XbTime_jsq = dsTemp_FDateTime_kqSource.Tables[0].Rows[0]["FDateTime"].ToString().Trim();
                            }

                            #region 打卡
                            // Earliest punch only for shift 1 under FIfJcsjFd1, shift 2 under
                            // FIfJcsjFd2 and shift 3 under FIfJcsjFd3.
                            if (strFBanCiXh == "1" && FIfJcsjFd1 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                         + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                         + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                               

                            }
                            else if (strFBanCiXh == "2" && FIfJcsjFd2 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                                
                            }
                            else if (strFBanCiXh == "3" && FIfJcsjFd3 == 1)
                            {
                                strSqlPublic = "  select top 1  FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                     + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                     + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                               
                            }
                            else
                            {
                                // All punches in the centred window, earliest first.
                                strSqlPublic = "  select FId,FEmpId,FDateTime,isSource     from kqCalculate_Temp_kqSource A "
                                        + "    where  A.FEmpId=@p0  and A.FDateTime between '" + strFXbMinTime_Black.ToString().Trim()
                                        + "' and  '" + strFXbMaxTime_Black.ToString().Trim() + "'      and A.FCreator=@p1   order by A.FDateTime   ";

                               
                            }

                            #endregion


                            #endregion
                        } 

                        // Executes the query left by the matching block above. This is a separate
                        // local in its own branch, even though it shares its name with the sign-in
                        // one.
                        DataSet dsTemp_FDateTime_kqSource_Sb = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic, strFEmpId.ToString().Trim(), FCreator.ToString().Trim());
                        if (dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows.Count > 0)
                        {

                            // Rows come earliest first, so each iteration looks at a later punch
                            // than the one before it.
                            for (int iii_Sb = 0; iii_Sb < dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows.Count; iii_Sb++)
                            {
                                int FId1 = Convert.ToInt32(dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["FId"].ToString().Trim());
                                string FEmpId1 = dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["FEmpId"].ToString().Trim();
                                string FDateTime1 = dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["FDateTime"].ToString().Trim();

                                int isSource1 = Convert.ToInt32(dsTemp_FDateTime_kqSource_Sb.Tables[0].Rows[iii_Sb]["isSource"].ToString().Trim());

                                #region 判断取值
                                // When returnTimeInternal(FXbTime, punch) is zero or more, the
                                // punch replaces the candidate only if returnTimeInternal(FXbTime,
                                // candidate) is negative. Otherwise the punch replaces the
                                // candidate only when returnTimeInternal(candidate, punch) exceeds
                                // iTime1.
                                if (returnTimeInternal(strFXbTime, FDateTime1) >= 0)
                                {

                                    if (returnTimeInternal(strFXbTime, strbq_XbTime_jsq) < 0)
                                    {
                                        strbq_XbTime_jsq = FDateTime1;

                                    }

                                }
                                else if (returnTimeInternal(strFXbTime, FDateTime1) < 0)
                                {

                                    // The empty if body keeps the current candidate whenever
                                    // returnTimeInternal(candidate, punch) is iTime1 or less. Only
                                    // a larger gap moves the choice to this punch.
                                    if (!(returnTimeInternal(strbq_XbTime_jsq, FDateTime1) > iTime1))
                                    {
                                       

                                    }
                                    else
                                    {
                                        strbq_XbTime_jsq = FDateTime1;
                                    }
                                }
                                #endregion
                            }

                        }

                        // The same positive-comparison rule as on the sign-in side decides whether
                        // the chosen punch is stored.
                        iFDateTime_QQTimeCq = returnTimeInternal(strFDateTime, strbq_XbTime_jsq);

                        #region 赋值前实际签卡
                        // There is no first-row check here, so each qualifying row of a shift
                        // number overwrites the field. The last row of that number with a positive
                        // comparison wins.
                        if (strFBanCiXh == "1")
                        {
                            if (iFDateTime_QQTimeCq > 0)
                            {
                                temp_FDateTime_kqSource_FB1XbTime = strbq_XbTime_jsq.ToString().Trim();
                            }
                        }
                        else if (strFBanCiXh == "2")
                        {
                            if (iFDateTime_QQTimeCq > 0)
                            {
                                temp_FDateTime_kqSource_FB2XbTime = strbq_XbTime_jsq.ToString().Trim();
                            }
                        }
                        else if (strFBanCiXh == "3")
                        {
                            if (iFDateTime_QQTimeCq > 0)
                            {
                                temp_FDateTime_kqSource_FB3XbTime = strbq_XbTime_jsq.ToString().Trim();
                            }
                        }
                        else if (strFBanCiXh == "4")
                        {

                            if (iFDateTime_QQTimeCq > 0)
                            {
                                temp_FDateTime_kqSource_FB4XbTime = strbq_XbTime_jsq.ToString().Trim();
                            }
                        }
                        #endregion
                    }
                    #endregion

                    // Recorded after both halves, so the next row's sign-in can tell whether it
                    // starts a new shift number. The sign-out side does not read this value.
                    strFBanCiXhTemp = strFBanCiXh.ToString().Trim();
                }

            }
       
         }
    }
}
