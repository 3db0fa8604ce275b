/*
 * Reads and writes key values in a SetInfo.ini file in the program's base directory through the
 * Windows profile-string functions in kernel32. Both public methods rebuild the same path on every
 * call. Neither method touches the file when it is absent, so the file must already exist; in that
 * case reads return an empty string and writes return false.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace ContentCore.Util
{
    /// <summary>
    /// 操作INI文件的类
    /// </summary>
    public class OperateIniFile
    {
        /// <summary>
        /// 写操作
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="val"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int WritePrivateProfileString(string section, string key, string val,
        string filePath);

        /// <summary>
        /// 读操作
        /// </summary>
        /// <param name="section"></param>
        /// <param name="key"></param>
        /// <param name="def"></param>
        /// <param name="retVal"></param>
        /// <param name="size"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        static extern int GetPrivateProfileString
        (
        string section,
        string key,
        string def,
        StringBuilder retVal,
        int size,
        string filePath
        );

        /// <summary>
        /// 根据节点名称和关键字，从配置文件中读取相应的值
        /// </summary>
        /// <param name="Section">节点</param>
        /// <param name="Key">关键字</param>
        /// <returns>读取相应的值</returns>
        public static string ReadInIPara(string Section, string Key)
        {
            //参数配置文件路径
            string inipath = AppDomain.CurrentDomain.BaseDirectory + "\\SetInfo.ini";

            // A missing file returns an empty string without calling the API, which is the same
            // result as a missing key, so callers cannot tell the two cases apart.
            if (File.Exists(inipath))
            {

                // The buffer holds 1024 characters including the terminating null, so longer
                // values come back cut to 1023 characters.
                StringBuilder temp = new StringBuilder(1024);
                // The empty default is what the API copies into the buffer when the section or key
                // is absent.
                GetPrivateProfileString(Section, Key, "", temp, 1024, inipath);
                return temp.ToString();
            }
            else
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// 根据节点名称和关键字，往文件中写入一个新值
        /// </summary>
        /// <param name="Section">节点</param>
        /// <param name="Key">关键字</param>
        /// <param name="Value">键值</param>
        /// <returns>布尔值，指示是否写入成功</returns>
        public static bool WriteIniPara(string Section, string Key, string Value)
        {
            //参数配置文件路径
            string inipath = AppDomain.CurrentDomain.BaseDirectory + "\\SetInfo.ini";

            // Writing is skipped when the file is absent, so this method never creates the
            // settings file.
            if (File.Exists(inipath))
            {
                // A zero return from WritePrivateProfileString means the write failed; any other
                // value means success.
                if (WritePrivateProfileString(Section, Key, Value, inipath) == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
    }
}
