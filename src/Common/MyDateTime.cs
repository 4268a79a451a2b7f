/*
 * Reads the current time from the database server by running select getdate() on a new
 * LocalDBService, so it follows the server clock rather than the local machine, and formats times
 * as yyyy-MM-dd HH:mm:ss.
 */
using System;
using Gm_WMS.DataAccess.DataService;

namespace Stone.Common
{
    public enum MyDateTimeType
    {
        /// <summary>
        /// yyyy-MM-dd HH:mm:ss
        /// </summary>
        Y4M2D2H2m2s2
    }

    public class MyDateTime
    {
        /// <summary>
        /// 数据库服务器的时间
        /// </summary>
        public static DateTime GetServerDateTime()
        {
            return Convert.ToDateTime(new LocalDBService().Exec_DataSet("select getdate()").Tables[0].Rows[0][0]);
        }

        public static string Format(DateTime value, MyDateTimeType type)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
