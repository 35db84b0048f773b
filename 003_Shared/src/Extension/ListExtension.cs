/*
 * List accessors that return default(T) instead of throwing when the list is empty or the index is
 * at or past Count.
 */
using System.Collections.Generic;
using Shared.Common;

namespace Shared.Extension
{
static public class ListExtension
    {
    static public T getLast<T>(this List<T> list)
    {
        return list.Count > 0 ? list[list.Count - 1] : default(T);
    }

    static public T getElement<T>(this List<T> list, int i)
    {
        return i < list.Count ? list[i] : default(T);
    }
}
}
