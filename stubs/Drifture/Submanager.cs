// Replacement of the Drifture library: Submanager, the entities that this client controls.
using System.Collections.Generic;

namespace Drifture
{
    public static class Submanager
    {
        static readonly HashSet<int> controlled = new HashSet<int>();

        public static bool Controls(int id)
        {
            return controlled.Contains(id);
        }

        public static void Take(int id)
        {
            controlled.Add(id);
        }

        public static void Drop(int id)
        {
            controlled.Remove(id);
        }

        public static void Clear()
        {
            controlled.Clear();
        }
    }
}
