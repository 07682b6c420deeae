/*
 * Decodes and caches strings: GetString looks up stringToken in a shared Hashtable under a lock,
 * and on a miss fetches a key for stringId from the native library, decodes src with DecodeStr,
 * interns the result and stores it, so later calls with the same token skip the native call.
 */
using System.Collections;
using System.Runtime.InteropServices;

internal static class NativeStringTable
{
    internal static class StringHolder
    {
        [DllImport("qabolalo.dll", EntryPoint = "GetStringKey", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetKeyFromDll(int stringId);

        private static string DecodeStr(string str, int key)
        {
            char[] charArray = new char[str.Length];
            int i = 0;
            while (i < str.Length)
            {
                // The key rises by one per character, so position 0 uses key and position 1 uses
                // key+1; the char cast keeps only the low 16 bits of the XOR result.
                charArray[i] = (char)(str[i] ^ key++);
                i++;
            }
            return new string(charArray);
        }

        internal static string GetString(int stringId, int stringToken, string src)
        {
            string strValue;
            lock (m_table)
            {
                if (m_table.ContainsKey(stringToken))
                {
                    strValue = (string)m_table[stringToken];
                }
                else
                {
                    int key = GetKeyFromDll(stringId);
                    strValue = string.Intern(DecodeStr(src, key));
                    m_table[stringToken] = strValue;
                }
            }
            return strValue;
        }

        private static Hashtable m_table = new Hashtable();
    }
}
