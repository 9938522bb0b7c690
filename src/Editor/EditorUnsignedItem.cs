/*
 * Unsigned 64-bit editor item whose string limits come from the min and max passed by the caller.
 */
using IDEA.CommonModels.Interfaces;
using IDEA.Extensions;

namespace IDEA.CommonModels.Editor
{
    public class EditorUnsignedItem : EditorItemBase<ulong>
    {
        public EditorUnsignedItem(ITestExecutiveData data, ulong min, ulong max) : base(data)
        {
            EditorMin = min.ToString();
            EditorMax = max.ToString();
        }
    }
}
