/*
 * Provides name-based lookup and unique naming for sequences of INameData items. Lookups trim the
 * searched name and compare it with string.Compare, which is case-sensitive. SetValidName
 * delegates to SetUniqueValue, which trims the item's value and, when it clashes with another
 * item, appends or increments a trailing number until it is unique. FilterByName does a
 * case-insensitive literal substring match.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using IDEA.CommonModels.Interfaces;
using IDEA.CommonModels.Naming;
using IDEA.CommonModels.Utilities;

#endregion

namespace IDEA.CommonModels.Extensions;

public static class NameDataExtensions
{
    public static bool Contains<T>(this IEnumerable<T> dataList, T nameData) where T : class, INameData 
    {
        return nameData is not null && !string.IsNullOrWhiteSpace(nameData.Name) && dataList.Contains(nameData.Name);
    }

    public static T GetElement<T>(this IEnumerable<T> dataList, T nameData) where T : class, INameData 
    {
        return nameData is null || string.IsNullOrWhiteSpace(nameData.Name) ? null : dataList.GetElement(nameData.Name);
    }

    public static bool IsUniqueName<T>(this IEnumerable<T> dataList, string name) where T : class, INameData
    {
        return !dataList.Contains(name);
    }

    public static bool Contains<T>(this IEnumerable<T> dataList, string name) where T : class, INameData 
    {
        if (dataList is null) { throw new ArgumentNullException(nameof(dataList)); }

        if (string.IsNullOrWhiteSpace(name)) { return false; }

        name = name.Trim();

        // Only the searched name is trimmed, and stored names are compared as they are, so an item
        // named "A " does not match "A".
        return dataList.Any() && dataList.Any(x => string.Compare(x.Name, name) == 0);
    }

    public static T GetElement<T>(this IEnumerable<T> dataList, string name) where T : class, INameData 
    {
        if (dataList is null) { throw new ArgumentNullException(nameof(dataList)); }

        if (string.IsNullOrWhiteSpace(name)) { return default; }

        name = name.Trim();

        return dataList.Any() ? dataList.FirstOrDefault(x => string.Compare(x.Name, name) == 0) : default;
    }

    public static bool HasValidName<T>(this IEnumerable<T> dataList, T nameData) where T : class, INameData
    {
        if (nameData is null || string.IsNullOrWhiteSpace(nameData.Name)) { return false; }

        // An item already in the list counts as invalid, because its own name is found.
        // SetUniqueValue, by contrast, excludes the item itself.
        return !dataList.Any() || !dataList.Contains(nameData);
    }

    public static void SetValidName<T>(this IEnumerable<T> dataList, T nameData, string newName = null,bool useSpace = true) where T : class, INameData
    {
        dataList.SetUniqueValue(nameData, k => k.Name, (k,s) => k.Name = s, newName, useSpace);
    }

    public static void SetUniqueValue<T>(this IEnumerable<T> dataList, T data, Func<T, string> getValue, Action<T, string> setValue, string newValue = null, bool useSpace = true) where T : class
    {
        if (dataList is null) { throw new ArgumentNullException(nameof(dataList)); }

        if (data is null) { throw new ArgumentNullException(nameof(data)); }

        // A given newValue replaces the current value before it is validated and trimmed.
        if (newValue is not null) { setValue(data, newValue); }

        if (string.IsNullOrWhiteSpace(getValue(data))) 
        {
            throw new ArgumentException("Could not set a valid name. Data (INameData/IKeyData type) is null.", nameof(newValue));
        }

        setValue(data, getValue(data).Trim());

        if (!dataList.Any()) { return; }

        // Equals leaves out the item being renamed, so it is never compared with its own name.
        HashSet<string> hashedElements = dataList.Where(d => !d.Equals(data))
                                                 .Select(x => getValue(x))
                                                 .ToHashSet();

        if (hashedElements.Contains(getValue(data)))
        {
            int index = 1;
            string baseName = getValue(data);

            // For example, with "Step" and "Step 1" taken and no index decomposed from "Step", the
            // base becomes "Step " and the loop tries "Step 1" and then settles on "Step 2". If a
            // trailing index is decomposed, numbering continues from that index plus one and keeps
            // its spacing.
            if (NameDataUtlities.TryGetDecomposedIndexedName(getValue(data), useSpace, out TrailingIndexNameData decomposedName))
            {
                useSpace = decomposedName.HasSpace;
                baseName = decomposedName.BaseName;
                index = decomposedName.Index + 1;
            }

            if (!useSpace && baseName.EndsWith(' ')) { baseName = baseName.TrimEnd(); }

            if (useSpace && !baseName.EndsWith(' ')) { baseName += " "; }

            do { setValue(data, $"{baseName}{index++}"); } while (hashedElements.Contains(getValue(data)));
        }
    }

    public static IEnumerable<T> FilterByName<T>(this IEnumerable<T> dataList, string nameChunk) where T : class, INameData
    {
        // Regex.Escape makes the chunk literal, so "a.b" matches only a real dot. A null or empty
        // chunk returns the list unfiltered, and a null or empty list returns a new empty list.
        return dataList is null || !dataList.Any() ? new List<T>() :
                    string.IsNullOrEmpty(nameChunk) ? dataList :
                        dataList.Where(m => Regex.IsMatch(m.Name.Trim(), Regex.Escape(nameChunk.Trim()) ?? "", RegexOptions.IgnoreCase)).ToList();
    }
}
