// Replacement of the Qublock library: Argosy, the registry of every block definition of the game assembly.
using System;

namespace Qublock.Data.Blocks
{
    /// <summary>
    /// Holds one instance of every BlockData subclass of the game assembly, found by reflection, by Id.
    /// </summary>
    public static class Argosy
    {
        static readonly BlockData[] blocks = new BlockData[65536];

        static Argosy()
        {
            foreach (Type type in typeof(BlockData).Assembly.GetTypes())
            {
                if (type.IsClass && !type.IsAbstract && type.IsSubclassOf(typeof(BlockData)))
                {
                    BlockData block = (BlockData)Activator.CreateInstance(type);
                    blocks[block.Id] = block;
                }
            }
        }

        /// <summary>
        /// The block with that id, or null when none is registered.
        /// </summary>
        public static BlockData Get(ushort id)
        {
            return blocks[id];
        }
    }
}
