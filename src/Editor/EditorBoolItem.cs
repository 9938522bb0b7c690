/*
 * Boolean editor item; its limits keep the base's default "0".
 */
using IDEA.CommonModels.Interfaces;

namespace IDEA.CommonModels.Editor
{
    public class EditorBoolItem : EditorItemBase<bool>
    {
        public EditorBoolItem(ITestExecutiveData data) : base(data)
        {
            
        }
    }
}
