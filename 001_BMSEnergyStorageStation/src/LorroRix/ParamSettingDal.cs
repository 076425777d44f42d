/*
 * Reads and updates rows of the ParamSetting table through a DbHelper opened for
 * EnumObj.DataBaseType.UpperSetting. Each row maps to a ParamSetting whose Min, Max, Interval and
 * DefaultValue are doubles. Each method creates its own DbHelper, and ParamName passes through
 * EscapeLiteral before it goes into a literal.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using ZenriRen;

namespace LorroRix
{
    /// <summary>
    /// 参数上限设置
    /// </summary>
    public class ParamSettingDal
    {
        /// <summary>
        /// Doubles apostrophes for a single-quoted SQL literal, so it's becomes it''s; null becomes
        /// an empty string.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// 修改参数
        /// </summary>
        /// <param name="ps"></param>
        /// <returns></returns>
        public bool UpdateParam(ParamSetting ps)
        {
            DbHelper dbhelper = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            // Only ParamName is escaped; the numbers are written in their default string form.
            // Returns true only when DbHelper reports more than zero affected rows, so an unknown
            // name returns false.
            string sql = $"update [ParamSetting] set Min='{ps.Min}',Max='{ps.Max}',Interval='{ps.Interval}',DefaultValue='{ps.DefaultValue}' where [ParamName]='{EscapeLiteral(ps.ParamName)}';";
            int count = dbhelper.ExecuteNonQuery(sql);
            return count > 0;
        }

        /// <summary>
        /// 根据paramName获取一个参数
        /// </summary>
        /// <param name="paramName"></param>
        /// <returns></returns>
        public ParamSetting GetParamSettingByName(string paramName)
        {
            // Returned unchanged when no row matches, so callers get a model with default values,
            // never null.
            ParamSetting model = new ParamSetting();
            DbHelper dbhelper = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            string sql = $"select  *  from [ParamSetting] us where us.ParamName='{EscapeLiteral(paramName)}' ;";
            DataTable dt = dbhelper.GetTableBySql(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                #region 赋值
                // Each field is parsed from its text form; empty or unparsable text leaves 0.
                int.TryParse($"{row["Id"]}", out int id);
                model.Id = id;

                int.TryParse($"{row["ParamType"]}", out int paramType);
                model.ParamType = paramType;

                model.ParamName = $"{row["ParamName"]}";
                model.CnName = $"{row["CnName"]}";

                double.TryParse($"{row["Min"]}", out double min);
                model.Min = min;
                double.TryParse($"{row["Max"]}", out double max);
                model.Max = max;
                double.TryParse($"{row["Interval"]}", out double interval);
                model.Interval = interval;
                double.TryParse($"{row["DefaultValue"]}", out double dv);
                model.DefaultValue = dv;
                #endregion
            }
            if (dt != null)
            {
                dt.Dispose();
            }

            return model;
        }   
        
        /// <summary>
        /// 根据参数类型获取全部
        /// </summary>
        /// <param name="paramType"></param>
        /// <returns></returns>
        public List<ParamSetting> GetParams(int? paramType = null)
        {
            List<ParamSetting> list = new List<ParamSetting>();
            DbHelper dbhelper = new DbHelper(EnumObj.DataBaseType.UpperSetting);
            var sqlBuilder = new StringBuilder("select  *  from [ParamSetting] us");

            // Null reads every row; otherwise rows are filtered by the given type, written as an
            // integer.
            if (paramType.HasValue)
            {
                sqlBuilder.Append($" where us.paramType={paramType} ;");
            }
            DataTable dt = dbhelper.GetTableBySql(sqlBuilder.ToString());
            if (dt != null && dt.Rows.Count > 0)
            {
                // Models are added in the order the query returns rows, since there is no ORDER
                // BY.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ParamSetting model = new ParamSetting();
                    DataRow row = dt.Rows[i];
                    #region 赋值
                    int.TryParse($"{row["Id"]}", out int id);
                    model.Id = id;

                    int.TryParse($"{row["ParamType"]}", out int paramType1);
                    model.ParamType = paramType1;

                    model.ParamName = $"{row["ParamName"]}";
                    model.CnName = $"{row["CnName"]}";

                    double.TryParse($"{row["Min"]}", out double min);
                    model.Min = min;
                    double.TryParse($"{row["Max"]}", out double max);
                    model.Max = max;
                    double.TryParse($"{row["Interval"]}", out double interval);
                    model.Interval = interval;
                    double.TryParse($"{row["DefaultValue"]}", out double dv);
                    model.DefaultValue = dv;
                    #endregion

                    list.Add(model);
                }
            }
            if (dt != null)
            {
                dt.Dispose();
            }

            return list;
        }
    }
}
