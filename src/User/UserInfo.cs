/*
 * Identifies the current user by the Windows login name, and checks a right by looking for a
 * matching row in t_User_Right.
 */
using System;
using Gm_WMS.DataAccess.DataService;

namespace Stone.User
{
    /// <summary>
    /// 当前用户：运行程序的账户，权限在 t_User_Right 中
    /// </summary>
    public class UserInfo
    {
        public static string UserName
        {
            get { return Environment.UserName; }
        }

        /// <summary>
        /// 当前用户是否有这个权限
        /// </summary>
        public static bool UserVerify(string rightCode)
        {
            // True when at least one row matches both the user name and the right code, which are
            // passed as the parameters @p0 and @p1.
            return new LocalDBService().Exec_DataSet("select [ID] from [t_User_Right] where [UserName]=@p0 and [RightCode]=@p1",
                UserName, rightCode).Tables[0].Rows.Count > 0;
        }
    }
}
