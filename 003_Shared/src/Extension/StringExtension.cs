/*
 * Small extension helpers for strings. They cover null and empty tests, a path check that yields a
 * file Uri, ASCII conversion between strings and byte arrays, and a pair of port conversions in
 * which zero or less maps to an empty string and back.
 */
using System;
using System.Text;

namespace Shared.Extension
{
    public static class StringExtension
    {
        /// <summary>
        /// Uri of an existing local file, or null when the path names none.
        /// </summary>
        public static Uri CreateLocalUri( this string path )
        {
            Uri uri;
            // TryCreate fails on null or relative paths, and IsFile rejects absolute Uris with
            // other schemes such as http, so both cases return null before the disk is checked.
            if ( !Uri.TryCreate( path, UriKind.Absolute, out uri ) || !uri.IsFile )
            {
                return null;
            }
            return System.IO.File.Exists( uri.LocalPath ) ? uri : null;
        }

        public static string ArrayJoin( System.Collections.Generic.IEnumerable<string> items, string separator )
        {
            return string.Join( separator, items );
        }

        public static bool IsNotEmpty( this string s )
        {
            return !string.IsNullOrEmpty( s );
        }

        public static bool IsNullOrEmpty( this string s )
        {
            return string.IsNullOrEmpty( s );
        }

        /// <summary>
        /// Unlike IsNullOrEmpty, a null string gives false here; only a non-null string of length
        /// zero counts as empty.
        /// </summary>
        public static bool IsEmpty( this string s )
        {
            return s != null && s.Length == 0;
        }

        public static bool IsNull( this string s )
        {
            return s == null;
        }

        public static string toNotNull( this string s )
        {
            return s ?? string.Empty;
        }

        public static byte[] toByteArray( this string s )
        {
            // ASCIIEncoding replaces every character above 127 with '?', so text outside ASCII
            // does not round trip through toByteArray and toString.
            var encoder = new System.Text.ASCIIEncoding();
            byte[] result = encoder.GetBytes( s );

            return result;
        }

        public static string toString( this byte[] arr )
        {
            var encoder = new System.Text.ASCIIEncoding();
            string result = encoder.GetString( arr );

            return result;
        }

        public static string toPortString( this int val )
        {
            // For example, 5060 gives "5060", while 0 or -1 gives an empty string; toPort turns
            // that empty string back into 0.
            if (val <= 0)
                return string.Empty;
            return val.ToString();
        }

        public static int toPort( this string val )
        {
            // Convert.ToInt32 throws FormatException on text that is not a number, such as "abc"
            // or a blank string, while null and "" return 0.
            if (!string.IsNullOrEmpty( val ))
                return Convert.ToInt32( val );
            return 0;
        }

    }
}
