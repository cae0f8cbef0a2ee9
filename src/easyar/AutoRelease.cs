using System;
using System.Collections.Generic;

namespace easyar
{
    internal static partial class Detail
    {
        /// <summary>
        /// Collects native releases made during one binding call and runs them, last added first,
        /// when the using block ends.
        /// </summary>
        public class AutoRelease : IDisposable
        {
            private List<Action> actions = new List<Action>();

            public IntPtr Add(IntPtr ptr, Action<IntPtr> deleter)
            {
                actions.Add(() => deleter(ptr));
                return ptr;
            }

            public void Add(Action deleter)
            {
                actions.Add(deleter);
            }

            public void Dispose()
            {
                for (int i = actions.Count - 1; i >= 0; --i)
                {
                    actions[i]();
                }
                actions.Clear();
            }
        }
    }
}
