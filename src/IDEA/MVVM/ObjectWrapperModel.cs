namespace IDEA.MVVM
{
    /// <summary>
    /// A label and the value it wraps, such as one selectable enum entry.
    /// </summary>
    public class ObjectWrapperModel
    {
        /// <summary>
        /// The label shown for the wrapped value.
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// The wrapped value.
        /// </summary>
        public object Context { get; }

        public ObjectWrapperModel(string name, object context)
        {
            Name = name;
            Context = context;
        }
    }
}
