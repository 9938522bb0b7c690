/*
 * Finds items in a sequence by their IKeyData Id, given directly or taken from another item.
 * Lookups return the first match or null.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;

using IDEA.CommonModels.Interfaces;

#endregion

namespace IDEA.CommonModels.Extensions;

public static class KeyDataExtensions
{
    public static bool Contains<T>(this IEnumerable<T> dataList, T keyData) where T : class, IKeyData
    {
        // This call resolves to the int overload, so the match is by Id rather than by reference.
        return dataList.Contains(keyData.Id);
    }

    public static T GetElement<T>(this IEnumerable<T> dataList, int id) where T : class, IKeyData
    {
        return dataList.FirstOrDefault(x => x.Id == id);
    }

    public static bool Contains<T>(this IEnumerable<T> dataList, int id) where T : class, IKeyData
    {
        return dataList.Any(x => x.Id == id);
    }

    public static T GetElement<T>(this IEnumerable<T> dataList, T keyData) where T : class, IKeyData
    {
        return dataList.FirstOrDefault(x => x.Id == keyData.Id);
    }
}
