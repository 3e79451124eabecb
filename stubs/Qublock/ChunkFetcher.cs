// Replacement of the Qublock library: the queue of chunk requests that ChunkStreamFeed sends.
using System.Collections.Generic;
using Qublock.Data.Storage.Structures;

namespace Qublock.ChunkLoading
{
    /// <summary>
    /// A chunk stays requested from Request until World.LoadChunk receives it (or ClearCache), so it
    /// is not queued twice.
    /// </summary>
    public static class ChunkFetcher
    {
        static readonly Queue<ChunkLoc> fetchQueue = new Queue<ChunkLoc>();
        static readonly HashSet<ChunkLoc> requested = new HashSet<ChunkLoc>();

        public static void ClearCache()
        {
            fetchQueue.Clear();
            requested.Clear();
        }

        public static int FetchQueueCount()
        {
            return fetchQueue.Count;
        }

        public static ChunkLoc PopFetchQueue()
        {
            return fetchQueue.Dequeue();
        }

        /// <summary>
        /// Queues the chunk unless it is already requested.
        /// </summary>
        public static void Request(ChunkLoc location)
        {
            if (requested.Add(location))
            {
                fetchQueue.Enqueue(location);
            }
        }

        public static void Received(ChunkLoc location)
        {
            requested.Remove(location);
        }
    }
}
