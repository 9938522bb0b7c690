/*
 * Mutable name holder for INameData; a null name is stored as an empty string.
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels
{
    public class NameData : INameData
    {

        public string Name { get; set; }

        public NameData(string name)
        {
            Name = name ?? string.Empty;
        }
    }

}
