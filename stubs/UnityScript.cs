// Stand-in for UnityScript's runtime library (UnityScript.Lang), which the scripts' UnityScript origin
// calls: parseInt, and the for-in enumerators that write a changed element back to its list.
using System.Collections;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static int parseInt(float value) { return (int)value; }
    }

    public static class UnityRuntimeServices
    {
        sealed class ListEnumerator : IEnumerator
        {
            internal readonly IList list;
            internal int index = -1;
            public ListEnumerator(IList list) { this.list = list; }
            public object Current { get { return list[index]; } }
            public bool MoveNext() { return ++index < list.Count; }
            public void Reset() { index = -1; }
        }

        public static IEnumerator GetEnumerator(object collection)
        {
            return collection is IList list ? new ListEnumerator(list) : ((IEnumerable)collection).GetEnumerator();
        }

        /// <summary>Writes the loop variable back to the list element it came from; other enumerators
        /// have nowhere to write it.</summary>
        public static void Update(IEnumerator enumerator, object newValue)
        {
            if (enumerator is ListEnumerator e && e.list[e.index] != newValue) e.list[e.index] = newValue;
        }
    }
}
