/*
 * Message editor item that holds its text as a string; its limits stay "0".
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.Editor
{
    public class EditorMessageItem : EditorItemBase<string>
    {
        public EditorMessageItem(ITestExecutiveData data) : base(data)
        {
          
        }
    }
}
