/*
 * Wraps the Win32 private profile functions so that values are read and written by section and key
 * in the INI file at mPath, which must be set before either method is called.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace ModbusConfigurator
{
    public static class IniFile
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public static string mPath;

        public static void IniWriteValue(string pSection, string pKey, string pValue)
        {
            WritePrivateProfileString(pSection, pKey, pValue, mPath);
        }

        /// <summary>
        /// A key that is not found yields pDefault, and values longer than the 255-character buffer
        /// are cut short.
        /// </summary>
        public static string IniReadValue(string pSection, string pKey, string pDefault)
        {
            var temp = new StringBuilder(255);          
            GetPrivateProfileString(pSection, pKey, pDefault, temp, 255, mPath);

            return temp.ToString();
        }
    }
}
