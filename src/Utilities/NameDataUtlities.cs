using IDEA.CommonModels.Extensions;
using IDEA.CommonModels.Naming;
using IDEA.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace IDEA.CommonModels.Utilities
{
    public static class NameDataUtlities
    {

        /// <summary>
        /// Gets an unique name from those contained in the specified <paramref name="names"/> <see cref="IEnumerable{T}"/>.
        /// </summary>
        /// <param name="names">Text to be used for comparison.</param>
        /// <param name="nameToValidate">The name to be validated</param>
        /// <returns>A valid name drawn from the <paramref name="nameToValidate"/> that is not contained in the list.</returns>
        public static string GetValidName(IEnumerable<string> names, string nameToValidate)
        {
            // Map string elements to NameData objects
            if (names == null || !names.Any())
                return nameToValidate;

            // Each existing name is wrapped so SetValidName can compare against it. Null entries
            // become empty names.
            List<NameData> rootNames = new List<NameData>();

            foreach (string node in names)
                rootNames.Add(new NameData(node));

            // Create a new node
            NameData newNameAsNode = new NameData(nameToValidate);

            // Set name 
            NameDataExtensions.SetValidName(rootNames, newNameAsNode, null, true);

            // Return name
            return newNameAsNode.Name;
        }

        /// <summary>
        /// Attempts to decompose the specified <paramref name="name"/> into a trailing index name data.
        /// </summary>
        /// <param name="name">The name to decompose.</param>
        /// <param name="spaceRequired">A flag indicating whether a we are looking for a name with an space index.<br></br> 
        /// Example: "Name 1". If this is false only the index is required and this would be a valid name: "Name1".</param>
        /// <param name="nameData">When this method returns, contains a <see cref="TrailingIndexNameData"/> if this method succeeds.</param>
        /// <returns><see langword="true"/> if the decomposition succeeds, otherwise<see langword="false"/>.</returns>
        /// <exception cref="ArgumentException"><paramref name="name"/> is <see langword="null"/> or empty.</exception>
        public static bool TryGetDecomposedIndexedName(this string name, bool spaceRequired, out TrailingIndexNameData nameData)
        {
            // This throws rather than returning false, so callers must screen out null or empty
            // names first.
            if (string.IsNullOrEmpty(name))
                throw new ArgumentException($"'{nameof(name)}' cannot be null or empty.", nameof(name));

            nameData = null;

            // Trailing whitespace after the digits is accepted in both modes. With spaceRequired,
            // "Name12" does not match.
            Match indexMatch = spaceRequired ? _trailingIndexRegex.Match(name) : _trailingIndexNoSpaceRequiredRegex.Match(name);

            if(!indexMatch.Success)
                return false;

            // With spaceRequired, group 1 always ends in whitespace, so the flag is fixed to true.
            // Otherwise it is read from group 1, and only a literal space counts. For example,
            // "Name7" gives ("Name", false, 7) and "Name 7" gives ("Name ", true, 7).
            if(spaceRequired)
                nameData = new TrailingIndexNameData(indexMatch.Groups[1].Value, true, indexMatch.Groups[2].Value.Parse<int>());
            else
                nameData = new TrailingIndexNameData(indexMatch.Groups[1].Value, indexMatch.Groups[1].Value.EndsWith(' '), indexMatch.Groups[2].Value.Parse<int>());

            return true;
        }

        /// <summary>
        /// Group 1 is greedy and must end in whitespace, so "Item 1 2" splits into "Item 1 " and 2.
        /// </summary>
        private static readonly Regex _trailingIndexRegex = new Regex(@"^(.*\s)(\d+)(?:\s*)$", RegexOptions.Compiled);
        /// <summary>
        /// The lazy group 1 leaves every trailing digit to group 2: "Step042" gives "Step" with
        /// index 42, and "A1B2" gives "A1B" with index 2.
        /// </summary>
        private static readonly Regex _trailingIndexNoSpaceRequiredRegex = new Regex(@"^(.*?)(\d+)(?:\s*)$", RegexOptions.Compiled);

    }
}
