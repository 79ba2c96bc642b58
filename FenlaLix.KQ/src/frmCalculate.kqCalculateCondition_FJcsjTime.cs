/*
 * Decides, day by day for one employee, whether attendance should be calculated, and works out the
 * gaps between consecutive shifts on a day. kqCalculateCondition walks a date range and reads lock
 * state, schedule, overtime and existing results. It writes one FIfCalculate flag per day into
 * kqCalculate_Temp_CalculateCondition, then reloads those rows into DateSet_kqCalculateCondition.
 * getFJcsjTime reads the temporary schedule-result rows for the date held in the form's tempDate
 * field and stores flags and the previous-shift gap for shifts two to four. Results pass through
 * form fields such as tempDate, FDayType and strSqlPublic, not return values.
 */
using System; 
using System.Windows.Forms; 
using System.Data;
using System.Data.SqlClient;
namespace FenlaLix.KQ
{
	public partial class frmCalculate : System.Windows.Forms.Form
	{
		/// <summary>
		/// 计算的条件
		/// </summary>
		/// <param name="strFEmpId"></param>
		/// <param name="strdate0"></param>
		/// <param name="strdate1"></param>
		/// <param name="FCreator"></param>
		private void kqCalculateCondition(string strFEmpId,string strdate0,string strdate1,string FCreator,string FCreateDate)
		{

			try
			{
				// Single quotes are doubled so each value can sit inside a quoted SQL literal in
				// the statements built below.
				strFEmpId=strFEmpId.Replace("'","''");
				strdate0=strdate0.Replace("'","''");
				FCreator=FCreator.Replace("'","''");
				FCreateDate=FCreateDate.Replace("'","''");

				// The bound is inclusive, so the loop covers iDays+1 days; with iDays=2 it handles
				// offsets 0, 1 and 2 from strdate0.
				for(int i=0;i<=iDays;i++)
				{
					// The server does the date arithmetic: it returns the day at offset i as
					// yyyy-mm-dd, the following day, and the last character of the weekday name,
					// which becomes FDayType.
					string strSqlDay=" select"
						+" convert(varchar(10),convert(datetime,dateadd(dd,"
						+i+",'"+strdate0.ToString().Trim()+"'),120),120)   FCurrentDay, "
						+" convert(varchar(10),convert(datetime,dateadd(dd,"
						+i+"+1,'"+strdate0.ToString().Trim()+"'),120),120)   FCurrentTomorrow, "
						+" right(datename(weekday,convert(varchar(10),convert(datetime,dateadd(dd,"
						+i+",'"+strdate0.ToString().Trim()+"'),120),120)),1)  FDayType ";

					DataSet objset = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlDay);

					// A SELECT without FROM yields one row, so tempDate and FDayType are refreshed
					// on every pass.
					if (objset.Tables[0].Rows.Count>0)
					{
						tempDate =objset.Tables[0].Rows[0]["FCurrentDay"].ToString().Trim();
						FDayType=objset.Tables[0].Rows[0]["FDayType"].ToString().Trim();
					}


					

					int iFLockStatus=0;
					int iIfKqResult=0;
					

					// Only whether a kqResult row exists for this employee and day, and whether
					// its lock value is 1, matters here; a null lock counts as 0.
					strSqlPublic="    select top 1  isnull(FLockStatus,0)  FLockStatus "
						+"     from kqResult "
						+"     where  FEmpId='"+strFEmpId.ToString().Trim()+"' "
						+" and FDate= '"+tempDate.ToString().Trim()+"'    ";

					DataSet objset1 =SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);

					if (objset1.Tables[0].Rows.Count>0)
					{
						 if(objset1.Tables[0].Rows[0]["FLockStatus"].ToString().Trim()=="1")
						 {
							iFLockStatus=1;
						 }
						 else
						 {
							iFLockStatus=0;
						 }
						iIfKqResult=1;

					}

					else
					{
						iIfKqResult=0;
					}

					int Qx=0;
					
					string FCurrentDate="";
					string FVar="";

					// Characters 9–10 of a yyyy-mm-dd string are the day; a leading zero is
					// dropped, so day "07" gives "7" and "15" stays "15".
					string strSqlCurrentDate =" select case when substring(convert(varchar(10),'"
						+tempDate.ToString().Trim()
						+"',120),9,2)<'10' then substring(convert(varchar(10),'"
						+tempDate.ToString().Trim()
						+"',120),10,1) "
						+" else substring(convert(varchar(10),'"
						+tempDate.ToString().Trim()
						+"',120),9,2) end as FCurrentDate";

					DataSet objsetCurrentDate =SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlCurrentDate);

					if (objsetCurrentDate.Tables[0].Rows.Count>0)
					{
						FCurrentDate =objsetCurrentDate.Tables[0].Rows[0]["FCurrentDate"].ToString().Trim();

					}

					FVar="";

					int y=0;
					// An empty FCurrentDate would make Convert.ToInt32 throw a FormatException,
					// which the catch below reports.
					y=System.Convert.ToInt32(FCurrentDate);

					// The day number selects the kqPaiBan column for that day, e.g. day 7 reads
					// column WS7.
					FVar="WS"+y.ToString().Trim();
					
					// Qx becomes 1 only if the employee has a non-empty shift in that day's column
					// for the month held in FYYYYMMBegin.
					strSqlPublic="  select cast(A.FEmpId as varchar),'"
						+tempDate.ToString().Trim()
						+"',  WS=A."+FVar+",WS_Old=A."+FVar+"   from kqPaiBan  A "
						+"   where A.FEmpId='"+strFEmpId.ToString().Trim()+"' and A.FYYMM='"
						+FYYYYMMBegin.ToString().Trim()+"' and isnull(A."+FVar+",'')!='' ";

					DataSet objset2 =SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);

					if (objset2.Tables[0].Rows.Count>0)
					{
						Qx=1;
					}

					int FQK=0;

					// FQK becomes 1 when an overtime record starts on this day.
					strSqlPublic="    select FEmpId "
						+"     from kqAttOvertime "
						+"     where  FEmpId='"+strFEmpId.ToString().Trim()+"' "
						+" and FStartDate= '"+tempDate.ToString().Trim()+"'    ";

					DataSet objset3 =SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);

					if (objset3.Tables[0].Rows.Count>0)
					{
						FQK=1;

					}

					
					// A locked result is never recalculated, whatever the schedule or overtime.
					if(iFLockStatus>0)
					{
						FIfkqCalculateCondition=0;
						strSqlPublic="  insert into kqCalculate_Temp_CalculateCondition(FDate,FEmpId,FIfCalculate,FCreator,FCreateDate)\t "
							+"                 values('"+tempDate.ToString().Trim()+"','"+strFEmpId.ToString().Trim()+"'," 
							+FIfkqCalculateCondition+",'"+FCreator.ToString().Trim()+"','"+FCreateDate.ToString().Trim()+"')";

						SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);

						
					}

					else if (iFLockStatus==0 && iIfKqResult==1 & Qx==0 &FQK==0)
					{
						//假日
						FIfkqCalculateCondition=0;
						strSqlPublic="  insert into kqCalculate_Temp_CalculateCondition(FDate,FEmpId,FIfCalculate,FCreator,FCreateDate)\t "
							+"                 values('"+tempDate.ToString().Trim()+"','"+strFEmpId.ToString().Trim()+"'," 
							+FIfkqCalculateCondition+",'"+FCreator.ToString().Trim()+"','"+FCreateDate.ToString().Trim()+"')";

						SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);
					}
					else if (iFLockStatus==0 && iIfKqResult==0 &Qx==0 &FQK==0)
					{
						//假日

						if(FIfEveryDayGenerateKqRecord==1)
						{
							string FHolidayType="";
							string FHolidayDays="0";
							string FQkCount="0";

							// One query returns the employee row only if the employee has not left
							// before this day. FHolidayType is '3' when kqHoliday has the date.
							// Otherwise datepart(weekday) 1 gives '2', 7 gives '1', and anything
							// else gives '0'. It also counts kqSourceQk entries for the day.
							strSqlPublic="    select  A.FCode,A.FName,"
								+" isnull(convert(varchar(10),A.FLeaveDate,120),'') FLeaveDate, "
								+"    case when ISNULL(B.FType,'')<>'' then 1 else 0 end as FHolidayDays,    "
								+"    isnull(P.FQkCount,0) FQkCount,    "
								+"    case when isnull(B.FType,'')<>'' then '3' " 
								+"          when datepart(weekday,'"+tempDate.ToString().Trim()+"')='1' then '2' "
								+"         when datepart(weekday,'"+tempDate.ToString().Trim()+"')='7' then '1' " 
								+"              else '0'   end  as FHolidayType "  
								+"         from empInfo A "
								+"        left join kqHoliday B " 
								+"         on  B.FDate='"+tempDate.ToString().Trim()+"' "
								+"    left join "
								+"       ( select FEmpId, COUNT(FEmpId) as FQkCount "
								+"from kqSourceQk "
								+"       where   FEmpId='"+strFEmpId.ToString().Trim()+"' "
								+" and CONVERT(varchar(10),FDateTime,120)='"+tempDate.ToString().Trim()+"' " 
								+" group by FEmpId )  P "
								+"   on A.FCode=P.FEmpId "
								+"  where A.FCode='"+strFEmpId.ToString().Trim()+"' "
								+"           and   (isnull(A.FLeaveDate,'')=''  or A.FLeaveDate>='"+tempDate.ToString().Trim()+"' )   ";



							DataSet objsetHolidays =SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);

							// No row, for instance for an employee who has already left, means
							// nothing is inserted into KQResult.
							if (objsetHolidays.Tables[0].Rows.Count>0)
							{
								FHolidayType=objsetHolidays.Tables[0].Rows[0]["FHolidayType"].ToString().Trim();
								FHolidayDays=objsetHolidays.Tables[0].Rows[0]["FHolidayDays"].ToString().Trim();
								FQkCount=objsetHolidays.Tables[0].Rows[0]["FQkCount"].ToString().Trim();

								// The new row is stored with lock value '0' and the FDayType
								// computed at the top of this pass.
								strSqlPublic="  insert into KQResult(FDate,FEmpId,FDayType,FHolidayType,"
									+"	 G_qkcs,G_jrts,FLockStatus,FCreator,FCreateDate) "  
									+"	 values('"+tempDate.ToString().Trim()+"','"+strFEmpId.ToString().Trim()+"','"+FDayType.ToString().Trim()
									+"','"+FHolidayType.ToString().Trim()+"', "  
									+"            '"+FQkCount.ToString().Trim()+"','"+FHolidayDays.ToString().Trim()
									+"','0','"+FCreator.ToString().Trim()+"','"+FCreateDate.ToString().Trim()+"') ";

								SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);
							}

							
						}

						FIfkqCalculateCondition=0;
						strSqlPublic="  insert into kqCalculate_Temp_CalculateCondition(FDate,FEmpId,FIfCalculate,FCreator,FCreateDate)\t "
							+"                 values('"+tempDate.ToString().Trim()+"','"+strFEmpId.ToString().Trim()+"'," 
							+FIfkqCalculateCondition+",'"+FCreator.ToString().Trim()+"','"+FCreateDate.ToString().Trim()+"')";

						SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);

					}
					else
					{
						// Reached when the day has a shift or an overtime record and is not
						// locked, so it is flagged for calculation.
						FIfkqCalculateCondition=1;
						strSqlPublic="  insert into kqCalculate_Temp_CalculateCondition(FDate,FEmpId,FIfCalculate,FCreator,FCreateDate)\t "
							+"                 values('"+tempDate.ToString().Trim()+"','"+strFEmpId.ToString().Trim()+"'," 
							+FIfkqCalculateCondition+",'"+FCreator.ToString().Trim()+"','"+FCreateDate.ToString().Trim()+"')";

						SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);
					}
				}
					
				// The flags for this employee and creator are read back in date order for later
				// steps to use.
				strSqlPublic="select  FDate,FEmpId,FIfCalculate,FCreator  from kqCalculate_Temp_CalculateCondition "
					+"   where  FEmpId='"+strFEmpId.ToString().Trim()+"' and FCreator='"+FCreator.ToString().Trim()+"' order by FDate";

				DateSet_kqCalculateCondition =SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);


			}
			catch(Exception ex)
			{
				// The error is logged with the current user id and shown, but not rethrown, so the
				// caller continues.
				string str = "";
				str = ex.StackTrace.ToString() + "  ; " + ex.Message.ToString();

				GlobalVar.writeReturnErrorCode(str, GlobalVar.G_UserId);
				MessageBox.Show(ex.Message.ToString());
				
			}




		}

		/// <summary>
		/// 得到发放加班的和计加班的整天的时间区间
		/// </summary>
		/// <param name="strFEmpId"></param>
		/// <param name="strtempDate"></param>
		/// <param name="FCreator"></param>
		private void getFJcsjTime(string strFEmpId,string strtempDate,string FCreator)
		{
			// Holds the previous row's shift index, so a change of index marks the first row of a
			// new shift.
			string strPrevFBanCiXh="";

			strFEmpId=strFEmpId.Replace("'","''");
			FCreator=FCreator.Replace("'","''");

			// Rows are restricted to FIfQQ of 0 and to the form's tempDate and the given creator.
			// They are sorted by shift index and start time, so all rows of one shift are
			// contiguous and follow the previous shift.
			strSqlPublic="   select A.FDateTime,A.WS,A.FBanCiXh,A.FBillNo,A.FEntryId,isnull(A.Fbcjbqq_LieBie,'')  Fbcjbqq_LieBie ,A.FSbTime,"
				+"isnull(A.FSbMinTime,'') FSbMinTime ,A.FSbMaxTime,A.FXbTime,A.FXbMinTime,A.FXbMaxTime, "
				+"    A.FIfSbNotDk,A.FIfXbNotDk,isnull(A.FZsj,0)  FZsj,isnull(A.FXiuXi,0) FXiuXi,isnull(A.FIfKg,0) FIfKg, "
				+" isnull(A.FIfTqjb,0)  FIfTqjb,A.FTqJbMaxSj,A.FIfTcjb,A.FTcJbMaxSj, "
				+"    isnull(A.FJiaBan,0) FJiaBan ,isnull(A.FSjSj,0) FSjSj, "
				+"    A.QQStartTime,A.QQEndTime,A.QQType, "
				+"    A.QQStartTime2,A.QQEndTime2,A.QQType2, "
				+"    A.QQStartTime3,A.QQEndTime3,A.QQType3,isnull(A.FIfChiDao,0) FIfChiDao ,isnull(A.FIfZaoTui ,0) FIfZaoTui,isnull(B.FHolidayType,'')   FHolidayType, "
				+"     isnull(A.FIfJcsjFd,0) FIfJcsjFd,isnull(A.FIfJcsjJjb,0) FIfJcsjJjb "
				+" ,isnull(A.FIfJcsjOverStandardTimeBjjb,0) FIfJcsjOverStandardTimeBjjb "
				+",  isnull(A.FJcsj,0) FJcsj,isnull(A.FFdMinTime,0)  FFdMinTime,isnull(A.FFdMaxTime,0) FFdMaxTime "
				+"  from kqCalculate_Temp_kqPaiBanResult_New A "
				+"    left join kqCalculate_Temp_kqResult B "
				+"    on A.FEmpId=B.FEmpId and A.FDateTime=B.FDate "
				+"    where  isnull(A.FIfQQ,0)=0 "
				+"  and B.FEmpId='"+strFEmpId.ToString().Trim()
				+"'  and B.FDate= '"+tempDate.ToString().Trim()
				+"'      and  A.FCreator='"+FCreator.ToString().Trim()
				+"'  and B.FCreator='"+FCreator.ToString().Trim()
				+"'   order by  A.FBanCiXh,A.FSbTime  ";

			DataSet objsetFFdMaxTime =SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),CommandType.Text,strSqlPublic);

			if (objsetFFdMaxTime.Tables[0].Rows.Count>0)
			{
				// Start and end times for shifts 1 to 4; any shift with no rows leaves its pair
				// empty.
				string tempSb="";
				string tempXb="";

				string tempSb2="";
				string tempXb2="";

				string tempSb3="";
				string tempXb3="";

				string tempSb4="";
				string tempXb4="";


				int i=0;
				for(;i<objsetFFdMaxTime.Tables[0].Rows.Count;i++)
				{
					// On the first row of a shift the start time is taken; every row overwrites
					// the end time, so after the group it holds the last row's FXbTime.
					if(objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim()=="1" )
					{
						if(strPrevFBanCiXh.ToString().Trim()!=objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim())
						{
							tempSb=objsetFFdMaxTime.Tables[0].Rows[i]["FSbTime"].ToString().Trim();
						}
						tempXb =objsetFFdMaxTime.Tables[0].Rows[i]["FXbTime"].ToString().Trim();

					}

					if(objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim()=="2" )
					{
						if(strPrevFBanCiXh.ToString().Trim()!=objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim())
						{
							tempSb2=objsetFFdMaxTime.Tables[0].Rows[i]["FSbTime"].ToString().Trim();
						}
						tempXb2 =objsetFFdMaxTime.Tables[0].Rows[i]["FXbTime"].ToString().Trim();

					}

					if(objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim()=="3" )
					{
						if(strPrevFBanCiXh.ToString().Trim()!=objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim())
						{
							tempSb3=objsetFFdMaxTime.Tables[0].Rows[i]["FSbTime"].ToString().Trim();
						}
						tempXb3 =objsetFFdMaxTime.Tables[0].Rows[i]["FXbTime"].ToString().Trim();

					}

					if(objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim()=="4" )
					{
						if(strPrevFBanCiXh.ToString().Trim()!=objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim())
						{
							tempSb4=objsetFFdMaxTime.Tables[0].Rows[i]["FSbTime"].ToString().Trim();
						}
						tempXb4 =objsetFFdMaxTime.Tables[0].Rows[i]["FXbTime"].ToString().Trim();

					}
					//第二班次
					if(objsetFFdMaxTime.Tables[0].Rows[i]["WS"].ToString().Trim()!="888" 
						&& objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim()=="2"  
						)
					{
						if(objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjFd"].ToString().Trim()!="")
						{
							FIfJcsjFd1=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjFd"].ToString().Trim());
							FIfJcsjJjb1=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjJjb"].ToString().Trim());
							FIfJcsjOverStandardTimeBjjb1=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjOverStandardTimeBjjb"].ToString().Trim());
							FJcsjTime1=returnTimeInternal(tempXb,tempSb2);

						}
					}
					//第三班次
					if(objsetFFdMaxTime.Tables[0].Rows[i]["WS"].ToString().Trim()!="888" 
						&& objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim()=="3"  
						)
					{
						if(objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjFd"].ToString().Trim()!="")
						{
							FIfJcsjFd2=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjFd"].ToString().Trim());
							FIfJcsjJjb2=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjJjb"].ToString().Trim());
							FIfJcsjOverStandardTimeBjjb2=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjOverStandardTimeBjjb"].ToString().Trim());
							FJcsjTime2=returnTimeInternal(tempXb2,tempSb3);

						}
					}
					//第四班次
					if(objsetFFdMaxTime.Tables[0].Rows[i]["WS"].ToString().Trim()!="888" 
						&& objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim()=="4"  
						)
					{
						if(objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjFd"].ToString().Trim()!="")
						{
							FIfJcsjFd3=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjFd"].ToString().Trim());
							FIfJcsjJjb3=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjJjb"].ToString().Trim());
							FIfJcsjOverStandardTimeBjjb3=System.Convert.ToInt32
								( objsetFFdMaxTime.Tables[0].Rows[i]["FIfJcsjOverStandardTimeBjjb"].ToString().Trim());
							FJcsjTime3=returnTimeInternal(tempXb3,tempSb4);

						}
					}

					// Must run after the checks above, or a new shift's first row would not be
					// recognised.
					strPrevFBanCiXh=objsetFFdMaxTime.Tables[0].Rows[i]["FBanCiXh"].ToString().Trim();
				}

			}


		}

	}
}
