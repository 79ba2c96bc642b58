/*
 * Copies one employee's punch records for a date window into kqCalculate_Temp_kqSource with one
 * INSERT…SELECT that combines kqSource and kqSourceQk through UNION ALL. Each copied row gets the
 * caller's creator and create-date strings and is tagged isSource 1 or 2 by its source table.
 * Errors are logged, not thrown.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using System.Windows.Forms;

namespace FenlaLix.KQ
{
	public partial class frmCalculate : System.Windows.Forms.Form
	{
		#region " 方法:PublicProcedure "

		//'原始記錄配對
		private void kqSource(string strFEmpId, string strFDeptNo, string strdate0, string strdate1, string FCreator, string FCreateDate, string strmesg)
		{
            string strReturnMsg = "";
            try
			{
                //====記錄刷卡配對============
                strSqlPublic = " insert into kqCalculate_Temp_kqSource(FId,FEmpId,FDateTime,isSource,FCreator,FCreateDate) " + "   select  k.FId,k.FEmpId,k.FDateTime,isSource=1, '" + EscapeSqlLiteral(FCreator.ToString().Trim()) + "','" + EscapeSqlLiteral(FCreateDate.ToString().Trim()) + "'  from kqSource k " + "   where   FDateTime  between '" + EscapeSqlLiteral(strdate0.ToString().Trim()) + "' and dateadd(dd,2,'" + EscapeSqlLiteral(strdate1.ToString().Trim()) + "')   and FEmpId ='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "' and isnull(k.FIfLogout,0)<>1 " + "   union all   select  k.FId,k.FEmpId,k.FDateTime,isSource=2,  '" + EscapeSqlLiteral(FCreator.ToString().Trim()) + "','" + EscapeSqlLiteral(FCreateDate.ToString().Trim()) + "' from kqSourceQk k " + "     where  FDateTime  between  '" + EscapeSqlLiteral(strdate0.ToString().Trim()) + "' and dateadd(dd,2,'" + EscapeSqlLiteral(strdate1.ToString().Trim()) + "')  and FEmpId ='" + EscapeSqlLiteral(strFEmpId.ToString().Trim()) + "'  " + "  order by k.FEmpId,k.FDateTime ";
                // BETWEEN includes both ends, and the upper end is two days past strdate1: if
                // strdate1 is midnight of day D, rows up to midnight of day D+2 match. kqSource
                // rows are kept only when FIfLogout is null or not 1.
                SqlRobinHelp.ExecuteNonQuery(SqlRobinHelp.connection(), CommandType.Text, strSqlPublic);

			}

			catch (Exception ex)
			{
                strReturnMsg = "";
                // The exception is logged with the current user's id and not rethrown, so the
                // caller carries on without knowing the insert failed.
                strReturnMsg = ex.StackTrace.ToString() + "  ; " + ex.Message.ToString();
                GlobalVar.writeReturnErrorCode(strReturnMsg, GlobalVar.G_UserId);
			}
		}

		#endregion
	}

}
