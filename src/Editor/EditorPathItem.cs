/*
 * Path editor item that holds its value as a string; its limits stay "0".
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.Editor
{
    public class EditorPathItem : EditorItemBase<string>
    {
        public EditorPathItem(ITestExecutiveData data) : base(data)
        {
            
        }
    }
}
