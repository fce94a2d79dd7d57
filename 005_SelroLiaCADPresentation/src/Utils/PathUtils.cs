/*
 * Extension helpers that compare file paths after normalizing them: '/' becomes '\', trailing
 * backslashes are trimmed and the path is resolved to a full path, then compared ordinally
 * ignoring case. Subpath checks also require the match to end at a separator, so "C:\ab" does not
 * count as inside "C:\a". A separate helper appends the program's document extension when it is
 * missing.
 */
using System;
using System.IO;

using SelroLia.Model;

namespace SelroLia.CAD.Presentation.Utils
{
    static class PathUtils
    {
        public static bool AreFilePathEqual(string path1, string path2)
        {
            // Two nulls count as equal, while a single null is never equal to a path.
            if (path1 == null && path2 == null)
                return true;
            if (path1 == null || path2 == null)
                return false;
            return string.Equals(path1.GetNormalizedPath(), path2.GetNormalizedPath(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// This is a prefix test on normalized paths that must end at a separator, so a base
        /// directory also counts as a subpath of itself.
        /// </summary>
        public static bool IsSubPathOf(this string path, string baseDirPath)
        {
            var normalizedPath = path.GetNormalizedPath();
            var normalizedBaseDirPath = baseDirPath.GetNormalizedPath();
            // With base "C:\Data", the path "C:\Data\x" has '\' at index 7 and matches. "C:\DataX"
            // has 'X' there and does not.
            return normalizedPath.StartsWith(normalizedBaseDirPath, StringComparison.OrdinalIgnoreCase)
                && (normalizedPath.Length == normalizedBaseDirPath.Length || normalizedPath[normalizedBaseDirPath.Length] == '\\');
        }

        public static string GetRelativePathForSubPath(this string path, string baseDirPath)
        {
            var normalizedPath = path.GetNormalizedPath();
            var normalizedBaseDirPath = baseDirPath.GetNormalizedPath();
            // At least one character must follow the separator, so a path equal to the base gives
            // null. "C:\Data\x\y" against "C:\Data" gives "x\y".
            if (normalizedPath.StartsWith(normalizedBaseDirPath, StringComparison.OrdinalIgnoreCase) && normalizedPath.Length > normalizedBaseDirPath.Length + 1
                && normalizedPath[normalizedBaseDirPath.Length] == '\\')
                return normalizedPath.Substring(normalizedBaseDirPath.Length + 1);
            return null;
        }

        private static string GetNormalizedPath(this string path)
        {
            // GetFullPath resolves relative paths against the current directory before comparing.
            return System.IO.Path.GetFullPath(path.Replace('/', '\\').TrimEnd('\\'));
        }

        /// <summary>
        /// Appends the shortest tail of ending that makes str end with ending. For "abc" with "cd",
        /// i=0 fails and i=1 gives "abcd". A null str returns ending.
        /// </summary>
        private static string WithEnding(this string str, string ending)
        {
            if (str == null)
                return ending;

            string tmp = str;
            for (int i = 0; i <= ending.Length; i++)
            {
                string tmp2 = tmp + Right(ending, i);
                if (tmp2.EndsWith(ending))
                    return tmp2;
            }

            return tmp;
        }

        public static string Right(this string value, int length)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (length < 0)
            {
                throw new ArgumentOutOfRangeException("length", length, "Length is less than zero");
            }

            // A length at or beyond the string's length returns the whole string.
            return (length < value.Length) ? value.Substring(value.Length - length) : value;
        }

        public static string EnsureHasSelroLiaExtension(this string path)
        {
            path = path.Trim();
            // The extension depends on StudentVersion and is compared case-insensitively. For
            // example, "plan.txt" becomes "plan.txt.grb", while "plan.GRB" is kept as is.
            string ext = Application.StudentVersion ? ".grs" : ".grb";
            if (string.Compare(System.IO.Path.GetExtension(path), ext, ignoreCase: true) != 0)
            {
                path = path + ext;
            }
            return path;
        }
    }
}
