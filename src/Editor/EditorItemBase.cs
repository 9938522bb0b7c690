/*
 * Generic editor item that wraps one ITestExecutiveData and presents its string Value as a typed
 * T. Reads parse Data.Value on every get. Writes store value.ToString() back into Data.Value and
 * then raise change notification through SetProperty. Limits are kept as strings, default to "0"
 * and are set by derived constructors. The constructor assigns through the setter, so the stored
 * text is rewritten in its parsed-and-formatted form from the start. EditorKeyItem is a plain
 * string variant declared alongside.
 */
using IDEA.CommonModels.Interfaces;
using IDEA.Extensions;
using IDEA.MVVM;

namespace IDEA.CommonModels.Editor
{
    public class EditorItemBase<T> : BindableBase, IEditorItem
    {
        private T _value;
        private string _editorMin = "0";
        private string _editorMax = "0";
        private ITestExecutiveData _data;

        public EditorItemBase(ITestExecutiveData data)
        {
            Data = data;
            Value = Data.Value.Parse<T>();
        }

        public T Value
        {
            // The value comes from Data.Value each time, so the _value field only feeds
            // SetProperty and is never read back.
            get { return Data.Value.Parse<T>(); }
            set { Data.Value = value.ToString(); SetProperty(ref _value, value); }
        }

        public string EditorMin
        {
            get { return _editorMin; }
            set { SetProperty(ref _editorMin, value); }
        }

        public string EditorMax
        {
            get { return _editorMax; }
            set { SetProperty(ref _editorMax, value); }
        }

        public ITestExecutiveData Data
        {
            get { return _data; }
            set { SetProperty(ref _data, value); }
        }

        public override string ToString()
        {
            return Data.Value ?? "x:null";
        }
    }

    public class EditorKeyItem : EditorItemBase<string>
    {
        public EditorKeyItem(ITestExecutiveData data) : base(data)
        {

        }
    }
}
