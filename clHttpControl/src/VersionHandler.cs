/*
 * Parses dotted version strings into up to four integer parts and tells whether one version is
 * newer than another. CompareVersion parses both strings with GetVersion and passes them to
 * Compare, which checks the parts from PrimaryVersion down. Any failure is rethrown, wrapped with
 * its cause.
 */
using System;

namespace clHttpControl
{
    public class VersionHandler
    {
        /// <summary>
        /// Parts left unparsed keep 0, so 1.2 compares as 1.2.0.0.
        /// </summary>
        public int PrimaryVersion = 0;
        public int MidVersion = 0;
        public int MinorVersion = 0;
        public int LastVersion = 0;

        public static VersionHandler GetVersion(string stringVersion)
        {
            try
            {
                // At least two parts are required, since a single number makes stringArr[1] throw;
                // parts after the fourth are ignored.
                string[] stringArr = stringVersion.Split(new char[] { '.' });

                VersionHandler version = new VersionHandler();
                version.PrimaryVersion = int.Parse(stringArr[0]);

                version.MidVersion = int.Parse(stringArr[1]);
                if (stringArr.Length > 2)
                    version.MinorVersion = int.Parse(stringArr[2]);
                if (stringArr.Length > 3)
                    version.LastVersion = int.Parse(stringArr[3]);

                return version;
            }
            catch (Exception exp)
            {
                throw new Exception("GetVersion version occurs a error", exp);
            }
        }

        public static Boolean CompareVersion(string stringCurrentVersion, string stringNewVersion)
        {
            try
            {
                VersionHandler currentVersion = GetVersion(stringCurrentVersion);
                VersionHandler newVersion = GetVersion(stringNewVersion);
                return Compare(currentVersion, newVersion);
            }
            catch (Exception exp)
            {
                throw new Exception("Compareing version occurs a error", exp);
            }
        }

        private static Boolean Compare(VersionHandler currentVersion, VersionHandler newVersion)
        {
            if (newVersion.PrimaryVersion > currentVersion.PrimaryVersion)
            {
                return true;
            }
            if (newVersion.PrimaryVersion < currentVersion.PrimaryVersion)
            {
                return false;
            }

            if (newVersion.MidVersion > currentVersion.MidVersion)
            {
                return true;
            }
            if (newVersion.MidVersion < currentVersion.MidVersion)
            {
                return false;
            }

            if (newVersion.MinorVersion > currentVersion.MinorVersion)
            {
                return true;
            }
            if (newVersion.MinorVersion < currentVersion.MinorVersion)
            {
                return false;
            }

            // The last part needs no less-than test, because a smaller or equal value falls
            // through to false either way.
            if (newVersion.LastVersion > currentVersion.LastVersion)
            {
                return true;
            }

            return false;

        }




    }



}
