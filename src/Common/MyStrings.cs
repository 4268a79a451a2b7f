/*
 * Turns a null string into an empty one.
 */
namespace Stone.Common
{
    public class MyStrings
    {
        /// <summary>
        /// 原样返回文本，null 返回空串
        /// </summary>
        public static string GetString(string value)
        {
            return value ?? "";
        }
    }
}
