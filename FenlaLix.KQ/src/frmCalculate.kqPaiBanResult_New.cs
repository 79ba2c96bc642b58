/*
 * Splits each 'bc' or 'jb' row of kqCalculate_Temp_kqPaiBanResult into segments and appends them
 * to kqCalculate_Temp_kqPaiBanResult_New, once per day from strdate0 on. For each day offset up to
 * iDays, SQL Server turns strdate0 plus the offset into a yyyy-mm-dd string. That string is
 * checked against the matching row of DateSet_kqCalculateCondition, and the day's source rows for
 * strFEmpId and FCreator are read. A row with no QQ window is copied as one FIfQQ 0 row. A row
 * with one or two windows is cut at the window ends, and the signs of returnTimeInternal results
 * decide which pieces exist. Form fields strSqlPublic, tempDate, iDays and
 * DateSet_kqCalculateCondition carry state in and out. Any exception ends the run and is logged.
 */
namespace FenlaLix.KQ {
    public partial class frmCalculate : System.Windows.Forms.Form {
        /// <summary>
        /// Returns nothing; its result is the rows it appends to
        /// kqCalculate_Temp_kqPaiBanResult_New. Of its arguments, strFEmpId, strdate0, FCreator and
        /// FCreateDate shape the queries and inserts. The caller must fill iDays,
        /// DateSet_kqCalculateCondition and the FCreator-stamped rows of
        /// kqCalculate_Temp_kqPaiBanResult first, because this method only reads them. Nothing is
        /// deleted before inserting, so running it twice for the same strFEmpId, day and FCreator
        /// appends a second copy of every segment. Exceptions never reach the caller; the catch at
        /// the end logs them.
        /// </summary>
        private void kqPaiBanResult_New(string strFEmpId, string strFDeptNo, string strdate0, string strdate1, string FCreator, string FCreateDate, string strmesg) {
			// Day offset added to strdate0 in SQL. It is spliced into the query as a bare number,
			// so it needs no quoting or escaping.
			int iDay;
			// Date-arithmetic query, rebuilt for each iDay. It reads no table, only the literal
			// strdate0 and the offset.
			string strSqlDay;
			// Result of strSqlDay. Its first table is expected to hold one row with the
			// FCurrentDay column read below.
			System.Data.DataSet dsDay;
			// g through bh each hold one column of the current source row, already trimmed and
			// passed through EscapeSqlLiteral. The assignments inside the row loop show which
			// column each letter carries, so read those before changing any insert.
			string g;
			string h;
			string i;
			string j;
			string k;
			string l;
			string m;
			// n, o and p carry FSbTime, FSbMinTime and FSbMaxTime. n is the point the first branch
			// test compares with aw, and o and p survive only on a segment that starts at n.
			string n;
			string o;
			string p;
			// q, r and s carry FXbTime, FXbMinTime and FXbMaxTime. q is compared with the end of
			// the last window, and r and s survive only on a segment that ends at q.
			string q;
			string r;
			string s;
			// t carries FZsj. Only the no-window copy writes it back; every split segment computes
			// its own FZsj from returnTimeInternal instead.
			string t;
			string u;
			string v;
			string w;
			string x;
			string y;
			string z;
			string aa;
			string ab;
			string ac;
			string ad;
			string ae;
			string af;
			string ag;
			// ai is FJiaBan and aj is FSjSj. A split segment never copies ai; it derives FJiaBan
			// from its own returnTimeInternal value with aj as the amount subtracted.
			string ah;
			string ai;
			string aj;
			string ak;
			string al;
			string am;
			string an;
			string ao;
			string ap;
			string aq;
			string ar;
			// aw, ax, ay and az are the start, end, QQNo and QQType of the first window. An empty
			// aw is the only thing that marks a row as having no window.
			string @as;
			string at;
			string au;
			string av;
			string aw;
			string ax;
			string ay;
			string az;
			// ba, bb, bc and bd hold the second window in the same layout. An empty ba sends a row
			// with a first window into the single-window branches.
			string ba;
			string bb;
			string bc;
			string bd;
			// be, bf, bg and bh hold the third window. When be is not empty, no branch inserts
			// anything for the row.
			string be;
			string bf;
			string bg;
			string bh;
			string bi;
			string bj;
			// Source rows of one day, fetched again for each qualifying iDay and walked by iRow.
			System.Data.DataSet dsPaiBanResult;
			int iRow;
			// Set only inside the catch, where it joins the stack trace and the message for the
			// log call.
			string strErrorMsg;
			// One try wraps every day. The first exception ends the whole run, including days the
			// loop has not reached yet.
			try
			{
				// strSqlPublic is shared form state, not a local. It is cleared here and then
				// reused for every source query and insert, so after a failure it still holds the
				// statement that was running.
				strSqlPublic="";
				// FCreator and FCreateDate go through EscapeSqlLiteral once, here, and later SQL
				// strings splice them in as they are. By contrast, strFEmpId, strdate0, tempDate
				// and the row values go through EscapeSqlLiteral at the point where each is read.
				FCreator = EscapeSqlLiteral(FCreator);
				// FCreateDate is never parsed in this method; it is only copied as text into the
				// FCreateDate column of every inserted row.
				FCreateDate = EscapeSqlLiteral(FCreateDate);
				// The bound is inclusive, so iDays + 1 days are processed: iDays 6 gives iDay = 0..6,
				// seven days. iDay is also the row index into DateSet_kqCalculateCondition.
				for (iDay=0; iDay <= iDays; iDay++)
				{
					
					// SQL Server adds iDay days to strdate0, and style 120 cut to 10 characters gives
					// yyyy-mm-dd, the form compared with FDate and FDateTime below. strdate0 must
					// parse as a SQL Server date; otherwise this query throws and the catch ends
					// the whole run.
					strSqlDay = " select convert(varchar(10),convert(datetime,dateadd(dd," + iDay + ",'" + EscapeSqlLiteral(strdate0.ToString().Trim()) + "'),120),120)   FCurrentDay,   convert(varchar(10),convert(datetime,dateadd(dd," + iDay + "+1,'" + EscapeSqlLiteral(strdate0.ToString().Trim()) + "'),120),120)   FCurrentTomorrow  ";
					// Runs the date query on a connection from SqlRobinHelp.connection(). Because
					// the SELECT has no FROM clause, SQL Server returns one row for it.
					dsDay = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlDay);
					// Guards the read of row 0. If the table were empty, tempDate would keep the
					// value from the previous iDay, or whatever it held before the call on iDay 0.
					if (dsDay.Tables[0].Rows.Count > 0)
					{
						// tempDate is a form field and drives both the condition check and the
						// source query. With iDay 2 it holds the date two days after strdate0,
						// written yyyy-mm-dd.
						tempDate = dsDay.Tables[0].Rows[0]["FCurrentDay"].ToString().Trim();
					}
					// Row iDay of DateSet_kqCalculateCondition must be this employee's row for day iDay.
					// A row for another date or employee, or FIfCalculate other than 1, skips the
					// day. If the table has fewer than iDays + 1 rows, or FIfCalculate is not an
					// integer, an exception is thrown and the catch stops all remaining days.
					if (DateSet_kqCalculateCondition.Tables[0].Rows[iDay]["FDate"].ToString().Trim() == tempDate.ToString().Trim() && DateSet_kqCalculateCondition.Tables[0].Rows[iDay]["FEmpId"].ToString().Trim() == strFEmpId.ToString().Trim() && System.Convert.ToInt32(DateSet_kqCalculateCondition.Tables[0].Rows[iDay]["FIfCalculate"].ToString().Trim()) == 1)
					{
						
						// Clears the row values once per qualifying day. Inside the loop every
						// value that the inserts read is assigned again for each source row, so
						// nothing carries over from one source row to the next.
						g = "";
						h = "";
						i = "";
						j = "";
						k = "";
						l = "";
						m = "";
						n = "";
						o = "";
						p = "";
						q = "";
						r = "";
						s = "";
						t = "";
						u = "";
						v = "";
						w = "";
						x = "";
						y = "";
						z = "";
						aa = "";
						ab = "";
						ac = "";
						ad = "";
						ae = "";
						af = "";
						ag = "";
						ah = "";
						ai = "";
						aj = "";
						ak = "";
						al = "";
						am = "";
						an = "";
						ao = "";
						ap = "";
						aq = "";
						ar = "";
						@as = "";
						at = "";
						au = "";
						av = "";
						aw = "";
						ax = "";
						ay = "";
						az = "";
						ba = "";
						bb = "";
						bc = "";
						bd = "";
						be = "";
						bf = "";
						bg = "";
						bh = "";
						bi = "";
						bj = "";
						
						// Reads this day's rows for strFEmpId whose Fbcjbqq is 'bc' or 'jb' and
						// whose FCreator matches. FIfQQ, FQQNo and FQQType are selected as typed
						// NULLs, not from the table, so k, l and m always come back as empty
						// strings. Each output row sets its own FIfQQ, and only FIfQQ 1 rows name
						// FQQNo and FQQType.
						strSqlPublic = "  select FEmpId,FDateTime,WS,FBanCiXh,FIfQQ=convert(int,null),FQQNo=convert(varchar(10),null),FQQType=convert(varchar(20),null),FSbTime,FSbMinTime,FSbMaxTime,      FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie, FBillNo,FEntryId,    FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,FJiaBan,FSjSj,      FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType,       QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3    from kqCalculate_Temp_kqPaiBanResult          where  (Fbcjbqq='bc' or Fbcjbqq='jb') and FEmpId='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "'  and FDateTime='" + EscapeSqlLiteral(tempDate.ToString().Trim()) + "'    and FCreator='" + FCreator.ToString().Trim() + "'   ";
						// One query per qualifying day. There is no ORDER BY, so source rows
						// arrive in whatever order SQL Server returns; each is split on its own,
						// so that order only changes the order of the inserts.
						dsPaiBanResult = SqlRobinHelp.ExecuteDataset(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
						// With no matching rows the day writes nothing, and the loop moves on to
						// the next iDay.
						if (dsPaiBanResult.Tables[0].Rows.Count > 0)
						{
							// Each source row is split independently. Two identical source rows
							// therefore produce two identical sets of segments.
							for (iRow=0; iRow < dsPaiBanResult.Tables[0].Rows.Count; iRow++)
							{
								
								// ToString() turns DBNull into an empty string, so a NULL column
								// and an empty one are treated alike by every emptiness test
								// below.
								g = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FEmpId"].ToString().Trim());
								// g, h, i and j (FEmpId, FDateTime, WS, FBanCiXh) go unchanged
								// into every segment, so all pieces of one source row share these
								// four values.
								h = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FDateTime"].ToString().Trim());
								i = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["WS"].ToString().Trim());
								j = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FBanCiXh"].ToString().Trim());
								k = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfQQ"].ToString().Trim());
								l = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FQQNo"].ToString().Trim());
								m = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FQQType"].ToString().Trim());
								// n is FSbTime. The branch tests compare it with aw, and a leading
								// segment n..aw is written only when returnTimeInternal(n, aw) is
								// above 0.
								n = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FSbTime"].ToString().Trim());
								o = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FSbMinTime"].ToString().Trim());
								p = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FSbMaxTime"].ToString().Trim());
								// q is FXbTime. A trailing segment ending at q is written only
								// when returnTimeInternal(q, ax) with one window, or
								// returnTimeInternal(q, bb) with two, is below 0.
								q = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FXbTime"].ToString().Trim());
								r = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FXbMinTime"].ToString().Trim());
								s = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FXbMaxTime"].ToString().Trim());
								t = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FZsj"].ToString().Trim());
								u = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfSbNotDk"].ToString().Trim());
								v = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfXbNotDk"].ToString().Trim());
								w = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfPunch"].ToString().Trim());
								// x (Fbcjbqq) and y (Fbcjbqq_LieBie) are copied to every segment,
								// so each output row keeps the 'bc' or 'jb' value of its source.
								x = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["Fbcjbqq"].ToString().Trim());
								y = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["Fbcjbqq_LieBie"].ToString().Trim());
								// z and aa (FBillNo, FEntryId) also pass unchanged into every
								// segment of the row.
								z = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FBillNo"].ToString().Trim());
								aa = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FEntryId"].ToString().Trim());
								ab = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfKg"].ToString().Trim());
								ac = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfTqjb"].ToString().Trim());
								ad = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FTqJbMaxSj"].ToString().Trim());
								ae = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfChiDao"].ToString().Trim());
								af = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfZaoTui"].ToString().Trim());
								ag = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfTcjb"].ToString().Trim());
								ah = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FTcJbMaxSj"].ToString().Trim());
								// ai reaches the table only through the no-window copy. Split
								// segments compute FJiaBan afresh in SQL.
								ai = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FJiaBan"].ToString().Trim());
								// aj is written to FSjSj and is also spliced, quoted, into each
								// CASE that sets FJiaBan for a split segment. There it is the
								// amount subtracted and the threshold below which the THEN branch
								// is taken.
								aj = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FSjSj"].ToString().Trim());
								ak = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfJbkh"].ToString().Trim());
								al = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfJbkq"].ToString().Trim());
								am = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FXiuXi"].ToString().Trim());
								an = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FXxTime"].ToString().Trim());
								// The letters run out of order here: ap holds FIfJcsjJjb and ao
								// holds FIfJcsjFd. Every insert writes ap before ao, which matches
								// the FIfJcsjJjb, FIfJcsjFd order of its column list; keep both in
								// step when editing.
								ap = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfJcsjJjb"].ToString().Trim());
								ao = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfJcsjFd"].ToString().Trim());
								aq = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfJcsjOverStandardTimeBjjb"].ToString().Trim());
								ar = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FJcsj"].ToString().Trim());
								@as = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FFdMinTime"].ToString().Trim());
								at = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FFdMaxTime"].ToString().Trim());
								au = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfJbkq_DiaoBan"].ToString().Trim());
								av = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["FIfTxkq_DiaoBan"].ToString().Trim());
								// aw is the first window's start. Which insert branch runs depends
								// first on whether aw, ba and be are empty.
								aw = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQStartTime"].ToString().Trim());
								// ax ends the first window. It is the FXbTime of the first FIfQQ 1
								// segment and the FSbTime of the outside segment that follows it,
								// if any.
								ax = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQEndTime"].ToString().Trim());
								ay = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQNo"].ToString().Trim());
								az = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQType"].ToString().Trim());
								// ba starts the second window. An outside gap segment from ax to
								// ba is written only when returnTimeInternal(ax, ba) is above 0.
								ba = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQStartTime2"].ToString().Trim());
								// bb ends the second window. It becomes FXbTime of the second
								// FIfQQ 1 segment and FSbTime of any trailing segment up to q.
								bb = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQEndTime2"].ToString().Trim());
								bc = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQNo2"].ToString().Trim());
								bd = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQType2"].ToString().Trim());
								// be starts the third window. When it is set, none of the insert
								// branches below matches, so such a row adds no output.
								be = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQStartTime3"].ToString().Trim());
								bf = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQEndTime3"].ToString().Trim());
								bg = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQNo3"].ToString().Trim());
								bh = EscapeSqlLiteral(dsPaiBanResult.Tables[0].Rows[iRow]["QQType3"].ToString().Trim());
								// Row with no window: it is copied as a single FIfQQ 0 row. This
								// if stands alone rather than heading the chain below, but every
								// later test needs a non-empty aw, so at most one of the two parts
								// runs for a row.
								if (aw.ToString().Trim() == "")
								{
									
									
									
									// Copies n through s, FZsj t and FJiaBan ai unchanged, with
									// FIfQQ written as 0. FQQNo and FQQType are left out of the
									// column list, so they take whatever the table supplies for
									// omitted columns.
									strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + n + "','" + o + "','" + p + "',   			 '" + q + "','" + r + "','" + s + "','" + t + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			 '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "','" + ai + "','" + aj + "',  			 '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',  			 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')  ";
									// Runs at once. A failure here goes to the catch and skips
									// every later row and day; rows written before it stay.
									SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
								}
								// One window: aw set, ba and be empty. Four branches come from two
								// signs: returnTimeInternal(n, aw) is 0 or above 0, and
								// returnTimeInternal(q, ax) is below 0 or not. If
								// returnTimeInternal(n, aw) is below 0, no branch matches and the
								// row writes nothing. A row with aw set, ba empty and be set fits
								// neither this test nor the two-window one, so it is skipped too.
								if (aw.ToString().Trim() != "" && ba.ToString().Trim() == "" && be.ToString().Trim() == "")
								{
									// returnTimeInternal(n, aw) is 0 and returnTimeInternal(q, ax)
									// is below 0, for example 0 and -120. Nothing is written
									// before the window. Instead an FIfQQ 0 segment ax..q is
									// inserted first, then the FIfQQ 1 segment aw..ax.
									if (returnTimeInternal(n, aw) == 0 && returnTimeInternal(q, ax) < 0)
									{
										
										
										// Outside segment ax..q: FSbTime ax with empty min and
										// max, FXbTime q keeping r and s, FZsj =
										// returnTimeInternal(ax, q). For FJiaBan, take
										// returnTimeInternal(ax, q) = 300. With aj '60', the CASE
										// gives 300 - 60 = 240; with aj '300', 300 <= 300 holds
										// and the CASE takes its '' branch.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + ax + "','','',   			  '" + q + "','" + r + "','" + s + "','" + returnTimeInternal(ax, q) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(ax, q) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ax, q) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',               '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										// This insert and the next are separate statements. If the
										// second fails, the ax..q segment stays written without
										// its window segment.
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window segment aw..ax: FIfQQ 1, FQQNo ay, FQQType az,
										// FSbTime aw and FXbTime ax with all four min and max
										// columns empty, and FZsj = returnTimeInternal(aw, ax).
										// The CASE subtracts aj from that same value to get
										// FJiaBan.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										// Like every segment, this row also repeats all twelve QQ
										// columns of its source, aw through bh, unchanged.
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) == 0 && returnTimeInternal(q, ax) >= 0)
									{
										
										
										// Same window segment as in the first branch: FSbTime aw,
										// FXbTime ax, FZsj = returnTimeInternal(aw, ax). None of
										// n, o, p, q, r and s is written in this branch.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "',  '" + y + "',             '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										// This branch is a single statement, so it either writes
										// its one row or, on failure, nothing before the catch.
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) > 0 && returnTimeInternal(q, ax) < 0)
									{
										
										
										// Leading segment n..aw: FSbTime n keeps o and p, FXbTime
										// aw has empty min and max, FZsj = returnTimeInternal(n,
										// aw). With that value at 60 and aj '90', 60 <= 90 holds
										// and FJiaBan takes the CASE's '' branch.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + n + "','" + o + "','" + p + "',   			  '" + aw + "','','','" + returnTimeInternal(n, aw) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(n, aw) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(n, aw) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										// If either later insert of this branch fails, this
										// leading row stays written and the catch ends the method.
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Trailing segment ax..q, built exactly as in the first
										// branch: FSbTime ax without min and max, FXbTime q with r
										// and s, FZsj = returnTimeInternal(ax, q).
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + ax + "','','',   			  '" + q + "','" + r + "','" + s + "','" + returnTimeInternal(ax, q) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(ax, q) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ax, q) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window segment aw..ax with FQQNo ay and FQQType az,
										// inserted last in this branch, after both outside pieces.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) > 0 && returnTimeInternal(q, ax) >= 0)
									{
										
										
										// Leading segment n..aw, with the same columns as in the
										// previous branch. For example, returnTimeInternal(n, aw)
										// = 90 and aj '30' give FZsj 90 and FJiaBan 60.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie, FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + n + "','" + o + "','" + p + "',   			  '" + aw + "','','','" + returnTimeInternal(n, aw) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(n, aw) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(n, aw) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',  			  '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window segment aw..ax with FIfQQ 1, FQQNo ay and FQQType
										// az, the second and last row of this branch.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
								}
								else if (aw.ToString().Trim() != "" && ba.ToString().Trim() != "" && be.ToString().Trim() == "")
								{
									// Tests 0, 0 and below 0, for example 0, 0 and -30. No leading
									// piece and no gap; window one, window two and trailing bb..q
									// give three rows.
									if (returnTimeInternal(n, aw) == 0 && returnTimeInternal(ax, ba) == 0 && returnTimeInternal(q, bb) < 0)
									{
										
										
										// Window one aw..ax as FIfQQ 1 with FQQNo ay, FQQType az
										// and FZsj = returnTimeInternal(aw, ax).
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',               '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										// Each insert is its own call through SqlRobinHelp; the
										// three statements of this branch are not grouped, so a
										// failure partway leaves the earlier segments written.
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb as FIfQQ 1 with FQQNo bc and FQQType
										// bd, FSbTime ba and FXbTime bb, all min and max columns
										// empty, and FZsj = returnTimeInternal(ba, bb).
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Trailing segment bb..q: FSbTime bb with empty min and
										// max, FXbTime q with r and s kept, FZsj =
										// returnTimeInternal(bb, q). With that value at 150 and aj
										// '30', FJiaBan becomes 120.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + bb + "','','',  			  '" + q + "','" + r + "','" + s + "','" + returnTimeInternal(bb, q) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',    			 case when isnull(" + returnTimeInternal(bb, q) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(bb, q) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',               '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) == 0 && returnTimeInternal(ax, ba) == 0 && returnTimeInternal(q, bb) >= 0)
									{
										
										
										// Window one aw..ax, the same as in the branch above, with
										// FQQNo ay and FQQType az.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',             '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb with FQQNo bc and FQQType bd; the
										// second and last row for this source row.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) == 0 && returnTimeInternal(ax, ba) > 0 && returnTimeInternal(q, bb) < 0)
									{
										
										
										// Window one aw..ax, FIfQQ 1, written first because no
										// leading piece exists when returnTimeInternal(n, aw) is
										// 0.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',                 '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Gap segment ax..ba between the windows: FIfQQ 0, FSbTime
										// ax, FXbTime ba, and all four min and max columns empty
										// because neither end is n or q. FZsj =
										// returnTimeInternal(ax, ba), 45 in the example, and with
										// aj '45' the CASE takes its '' branch.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + ax + "','','',   			  '" + ba + "','','','" + returnTimeInternal(ax, ba) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(ax, ba) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ax, ba) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb with FQQNo bc and FQQType bd.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Trailing segment bb..q, keeping r and s from the source
										// row.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + bb + "','','',  			  '" + q + "','" + r + "','" + s + "','" + returnTimeInternal(bb, q) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(bb, q) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(bb, q) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) == 0 && returnTimeInternal(ax, ba) > 0 && returnTimeInternal(q, bb) >= 0)
									{
										
										
										// Window one aw..ax with FQQNo ay and FQQType az.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Gap ax..ba with empty min and max on both ends and FZsj
										// = returnTimeInternal(ax, ba).
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + ax + "','','',   			  '" + ba + "','','','" + returnTimeInternal(ax, ba) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(ax, ba) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ax, ba) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb, the last row for this source row in
										// this branch.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) > 0 && returnTimeInternal(ax, ba) == 0 && returnTimeInternal(q, bb) < 0)
									{
										
										
										// Leading segment n..aw keeps o and p; FXbTime aw has
										// empty min and max, and FZsj = returnTimeInternal(n, aw),
										// 60 in the example.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + n + "','" + o + "','" + p + "',   			  '" + aw + "','','','" + returnTimeInternal(n, aw) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(n, aw) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(n, aw) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window one aw..ax, with FQQNo ay and FQQType az.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',             '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb, inserted straight after window one
										// since the tests found no gap between them.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Trailing segment bb..q with r and s and FZsj =
										// returnTimeInternal(bb, q).
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + bb + "','','',   			  '" + q + "','" + r + "','" + s + "','" + returnTimeInternal(bb, q) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(bb, q) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(bb, q) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',             '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) > 0 && returnTimeInternal(ax, ba) == 0 && returnTimeInternal(q, bb) >= 0)
									{
										
										
										// Leading segment n..aw; o and p come from the source, and
										// FXbTime aw has empty min and max.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie, FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + n + "','" + o + "','" + p + "',   			  '" + aw + "','','','" + returnTimeInternal(n, aw) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(n, aw) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(n, aw) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window one aw..ax with FQQNo ay and FQQType az.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb with FQQNo bc and FQQType bd; q, r and
										// s fill no time slot in this branch.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) > 0 && returnTimeInternal(ax, ba) > 0 && returnTimeInternal(q, bb) < 0)
									{
										
										
										// Leading segment n..aw with o and p; FZsj is 60 in the
										// example.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + n + "','" + o + "','" + p + "',   			  '" + aw + "','','','" + returnTimeInternal(n, aw) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(n, aw) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(n, aw) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',              '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window one aw..ax, the second of five inserts.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Gap ax..ba, FIfQQ 0, all min and max empty; FZsj 45 in
										// the example. With aj '30', FJiaBan is 15.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + ax + "','','',   			  '" + ba + "','','','" + returnTimeInternal(ax, ba) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(ax, ba) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ax, ba) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',             '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb with FQQNo bc and FQQType bd.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',             '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Trailing segment bb..q with r and s. If this last insert
										// fails, the four rows before it stay and the catch ends
										// the run.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + bb + "','','',   			  '" + q + "','" + r + "','" + s + "','" + returnTimeInternal(bb, q) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(bb, q) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(bb, q) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',               '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
									else if (returnTimeInternal(n, aw) > 0 && returnTimeInternal(ax, ba) > 0 && returnTimeInternal(q, bb) >= 0)
									{
										
										
										// Leading segment n..aw with o and p and FZsj =
										// returnTimeInternal(n, aw).
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + n + "','" + o + "','" + p + "',   			  '" + aw + "','','','" + returnTimeInternal(n, aw) + "','" + u + "', '" + v + "','" + w + "','" + x + "','" + y + "',               '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(n, aw) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(n, aw) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',           '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window one aw..ax with FQQNo ay and FQQType az.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie,FBillNo,FEntryId,  	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + ay + "','" + az + "','" + aw + "','','',   			  '" + ax + "','','','" + returnTimeInternal(aw, ax) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(aw, ax) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(aw, ax) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Gap ax..ba between the windows, FIfQQ 0, with empty min
										// and max on both ends.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq, Fbcjbqq_LieBie,FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 0 + "','" + ax + "','','',   			  '" + ba + "','','','" + returnTimeInternal(ax, ba) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',  			  case when isnull(" + returnTimeInternal(ax, ba) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ax, ba) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',             '" + aw + "','" + ax + "','" + ay + "','" + az + "',               '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "') ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
										
										
										// Window two ba..bb, the last insert of the two-window
										// branches. After it the loop moves on to the next source
										// row.
										strSqlPublic = "  insert into kqCalculate_Temp_kqPaiBanResult_New(FEmpId,FDateTime,WS,FBanCiXh,FIfQQ,FQQNo,FQQType,FSbTime,FSbMinTime,FSbMaxTime,	   FXbTime,FXbMinTime,FXbMaxTime,FZsj,FIfSbNotDk, FIfXbNotDk,FIfPunch,Fbcjbqq,Fbcjbqq_LieBie, FBillNo,FEntryId, 	   FIfKg,FIfTqjb,FTqJbMaxSj,FIfChiDao,FIfZaoTui,FIfTcjb,FTcJbMaxSj,      FJiaBan,FSjSj, 	   FIfJbkh,FIfJbkq,FXiuXi,FXxTime,FIfJcsjJjb,FIfJcsjFd,FIfJcsjOverStandardTimeBjjb,FJcsj,FFdMinTime,FFdMaxTime,FIfJbkq_DiaoBan,FIfTxkq_DiaoBan,QQStartTime,QQEndTime,QQNo,QQType, 	   QQStartTime2,QQEndTime2,QQNo2,QQType2,QQStartTime3,QQEndTime3,QQNo3,QQType3,FCreator,FCreateDate)  	   values('" + g + "','" + h + "','" + i + "','" + j + "','" + 1 + "','" + bc + "','" + bd + "','" + ba + "','','',   			  '" + bb + "','','','" + returnTimeInternal(ba, bb) + "','" + u + "', '" + v + "','" + w + "','" + x + "', '" + y + "',              '" + z + "','" + aa + "',  			  '" + ab + "','" + ac + "','" + ad + "','" + ae + "','" + af + "','" + ag + "','" + ah + "',   			  case when isnull(" + returnTimeInternal(ba, bb) + ",0)<=isnull('" + aj.ToString().Trim() + "',0) then '' else isnull(" + returnTimeInternal(ba, bb) + ",0)-isnull('" + aj.ToString().Trim() + "',0) end,'" + aj + "',  			  '" + ak + "','" + al + "','" + am + "','" + an + "','" + ap + "','" + ao + "','" + aq + "',             '" + ar + "','" + @as + "','" + at + "',              '" + au + "','" + av + "',            '" + aw + "','" + ax + "','" + ay + "','" + az + "',                 '" + ba + "','" + bb + "','" + bc + "','" + bd + "','" + be + "','" + bf + "','" + bg + "','" + bh + "','" + FCreator.ToString().Trim() + "','" + FCreateDate.ToString().Trim() + "')			 																											    ";
										SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(),System.Data.CommandType.Text, strSqlPublic);
									}
								}
								else if (aw.ToString().Trim() != "" && ba.ToString().Trim() != "" && be.ToString().Trim() != "")
								{
								}
							}
						}
					}
				}
			}
			catch (System.Exception err)
			{
				// strErrorMsg is set only on this path.
				strErrorMsg = "";
				// The log text is the stack trace first, then the message, joined by "  ; ".
				strErrorMsg = (err.StackTrace.ToString() + "  ; " + err.Message.ToString());
				// Logs under GlobalVar.G_UserId and does not rethrow, so the caller sees the same
				// return for a failed run as for a finished one. Rows inserted before the failure
				// are not removed by this method.
				GlobalVar.writeReturnErrorCode(strErrorMsg, GlobalVar.G_UserId);
			}

		}
    }
}
