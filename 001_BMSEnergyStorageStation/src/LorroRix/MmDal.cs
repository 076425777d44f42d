/*
 * Reads and updates rows of the Mm table through DbHelper. Each method builds its own DbHelper,
 * because every DbHelper call closes its connection. UpdateMm rewrites the stored string only on
 * User2 rows, while GetMmList maps every row to an Mm object.
 */
using ZenriRen;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace LorroRix
{
    public class MmDal
    {
        public bool UpdateMm(string newStr, string oldStr)
        {
            DbHelper db = new DbHelper(EnumObj.DataBaseType.UpperSetting);

            // Only rows whose UserType is 'User2' and whose str equals oldStr are changed.
            var sql = "update [Mm] set str=@newStr where [str]=@oldStr  and [UserType]='User2' ;";
            // Null arguments become empty strings, so a null oldStr matches only rows whose str is
            // empty.
            var rtn = db.ExecuteNonQuery(sql, new SQLiteParameter("@oldStr", oldStr ?? ""), new SQLiteParameter("@newStr", newStr ?? ""));

            // True when at least one row changed. Both no match (0) and a failure (-1) give false.
            return rtn > 0;
        }

        public List<Mm> GetMmList()
        {
            List<Mm> list = new List<Mm>();
            DbHelper db = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            StringBuilder builder = new StringBuilder(@"select  *  from [Mm] mm");
            DataTable dt = db.GetTableBySql(builder.ToString());
            // A failed query (null table) or an empty table yields an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Mm mm = new Mm();
                    DataRow dr = dt.Rows[i];
                    // A DBNull or non-numeric Id becomes "" or unparsable text, so TryParse leaves
                    // id at 0.
                    int id; int.TryParse(dr["Id"] + "", out id);
                    mm.Id = id;
                    mm.Str = dr["Str"] + "";
                    mm.UserType = dr["UserType"] + "";
                    list.Add(mm);
                }
            }
            if(dt != null)
            {
                dt.Dispose();
            }
            return list;
        }




    }
}
