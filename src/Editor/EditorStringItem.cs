/*
 * Plain string editor item; its limits keep the base's default "0".
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.Editor
{
    public class EditorStringItem : EditorItemBase<string>
    {
        public EditorStringItem(ITestExecutiveData data) : base(data)
        {
            
        }
    }
}
