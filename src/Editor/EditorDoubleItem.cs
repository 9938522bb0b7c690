/*
 * Double editor item whose limits span the whole double range, written as strings in the current
 * culture's format.
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.Editor
{
    public class EditorDoubleItem : EditorItemBase<double>
    {
        public EditorDoubleItem(ITestExecutiveData data) : base(data)
        {
            EditorMin = double.MinValue.ToString();
            EditorMax = double.MaxValue.ToString();
        }
    }
}
