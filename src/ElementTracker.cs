namespace IDEA.CommonModels
{
    public class ElementTracker<T> where T : class
    {
        public T CurrentData { get; }
        /// <summary>
        /// Can be null if an element was added or removed
        /// </summary>
        public T OriginalData { get; }

        public ElementState State { get; }

        public ElementTracker(T current, ElementState state, T original = null)
        {
            State = state;

            CurrentData = current;
            // An Added element never keeps an original, whatever is passed in. Other states keep
            // the given original, which may still be null.
            OriginalData = State == ElementState.Added ? null : original;
          
        }
    }
}
