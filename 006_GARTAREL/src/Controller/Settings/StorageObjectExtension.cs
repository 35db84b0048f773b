/*
 * Null-tolerant conversions of stored registry objects: each parses the object's text and returns
 * null for a null object or unparseable text. For example, "42" gives 42 from toInt, while "4.2"
 * gives null; toBool accepts True or False but returns null for "1".
 */
namespace GARTAREL.Controller.Settings
{
    public static class StorageObjectExtension
    {
        public static int? toInt(this object o)
        {
            if (o == null)
            {
                return null;
            }

            int i;
            bool ok = int.TryParse(o.ToString(), out i);
            if (!ok)
            {
                return null;
            }

            return i;
        }

        public static double? toDouble(this object o)
        {
            if (o == null)
            {
                return null;
            }

            double i;
            bool ok = double.TryParse(o.ToString(), out i);
            if (!ok)
            {
                return null;
            }

            return i;
        }

        public static bool? toBool(this object value)
        {
            if (value == null)
            {
                return null;
            }

            bool i;
            bool ok = bool.TryParse(value.ToString(), out i);
            if (!ok)
            {
                return null;
            }

            return i;
        }

        public static string toString(this object value)
        {
            if (value == null)
            {
                return null;
            }

            return value.ToString();
        }
    }
}
