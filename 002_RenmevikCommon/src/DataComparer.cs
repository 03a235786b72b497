using System;

namespace Renmevik.Common
{
	public class DataComparer
	{
        /// <summary>
        /// Returns -1 if v1 < v2
        /// Returns 0 ir v1 == v2
        /// Returns 1 on v1 > v2
        /// This method does not do sanity checks on the Version v (say, Major > -1, minor > -1 etc)
        /// </summary>
        public static int CompareVersionStrings(string v1, string v2)
        {
            string[] v1TokenArray = v1.Split(new char[] { '.' });
            string[] v2TokenArray = v2.Split(new char[] { '.' });

            if ((v1TokenArray.Length != 4) || (v2TokenArray.Length != 4))
                throw new Exception("CompareVersionStrings: unexpected version format");

            try
            {
                for (int n = 0; n < v1TokenArray.Length; n++)
                {
                    int v1Token = int.Parse(v1TokenArray[n]);
                    int v2Token = int.Parse(v2TokenArray[n]);
                    if (v1Token > v2Token)
                        return 1;
                    if (v1Token < v2Token)
                        return -1;
                }
            }
            catch (Exception){}
            return 0;
        }
    }
}
