/*
 * Hexadecimal editor item that holds its value as a string; its limits stay "0".
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.Editor
{
    public class EditorHexItem : EditorItemBase<string>
    {
        public EditorHexItem(ITestExecutiveData data) : base(data)
        {
            
        }
    }
}
