/*
 * Runs the typed commands on the client: sending the player to spawn or to given coordinates,
 * asking the server for a new entity at the player, and adding an item stack to the player's
 * inventory. Each handler checks its own arguments, where args[0] is the typed command word, and
 * reports the result or a red usage line through CommandManager.Message. Typed and sent positions
 * are world (offset) coordinates, converted to and from Unity space through Origin.
 */
using UnityEngine;

public static class Command
{
    /// <summary>
    /// The typed commands that CommandManager handles on the client.
    /// </summary>
    public static class General
    {
        public static void Spawn()
        {
            // The origin is reset before the position is set, then the chunks around the new place
            // are loaded again.
            Qublock.FloatingOrigin.Origin.ReturnToOrigin();
            PlayerRef.transform.position = new Vector3(0, 70, 0);
            LoadingScreen.instance.LoadChunks();
            CommandManager.Message("Teleported to spawn.");
        }

        public static void Teleport(string[] args)
        {
            float x = 0, y = 0, z = 0;
            // Exactly three numbers are needed, so "/tp 10 64 -5" gives args.Length 4; any missing
            // or unparsable value prints the usage.
            if (args.Length != 4 || !float.TryParse(args[1], out x) || !float.TryParse(args[2], out y) || !float.TryParse(args[3], out z))
            {
                CommandManager.Message("Usage: " + args[0] + " X Y Z", Color.red);
                return;
            }
            PlayerRef.transform.position = Qublock.FloatingOrigin.Origin.OffsetToUnity(new Vector3(x, y, z));
            CommandManager.Message("Teleported to " + x + " " + y + " " + z + ".");
        }

        public static void Summon(string[] args)
        {
            int type = 0;
            if (args.Length != 2 || !int.TryParse(args[1], out type))
            {
                CommandManager.Message("Usage: /summon TYPE", Color.red);
                return;
            }
            // The entity is created with empty metadata at the player's world position; the
            // server's spawn packet makes it appear.
            DriftureManager.CreateEntity.Invoke(type, Qublock.FloatingOrigin.Origin.UnityToOffset(PlayerRef.transform.position), new byte[0]);
            CommandManager.Message("Summoned entity " + type + ".");
        }

        /// <summary>
        /// Ids follow CraftingEngine: 67000 and up is the thing item id + 67000, below is a block id.
        /// </summary>
        public static void Give(string[] args)
        {
            int id = 0, amount = 1;
            ItemBase item = null;
            // The amount must fit a ushort because BlockItem stores it as one; "/give 4 64" gives
            // 64 Cobblestone and "/give 67005" a thing of id 5.
            if (args.Length >= 2 && args.Length <= 3 && int.TryParse(args[1], out id)
                && (args.Length == 2 || int.TryParse(args[2], out amount)) && amount > 0 && amount <= ushort.MaxValue)
            {
                if (id >= 67000) item = NewThing(id - 67000, amount);
                else if (id > 0 && Qublock.Data.Blocks.Argosy.Get((ushort)id) != null) item = new BlockItem((ushort)id, (ushort)amount);
            }
            if (item == null)
            {
                CommandManager.Message("Usage: /give ID [AMOUNT]", Color.red);
                return;
            }
            StandardInventoryManager.instance.Add(item);
            CommandManager.Message("Gave " + amount + " " + item.Name + ".");
        }

        /// <summary>
        /// Creates every concrete ThingItem subclass with its parameterless constructor and returns
        /// the first whose Id matches, with the amount set; id 404 is never matched, and no match
        /// gives null.
        /// </summary>
        static ItemBase NewThing(int id, int amount)
        {
            foreach (System.Type type in typeof(ThingItem).Assembly.GetTypes())
            {
                if (!type.IsSubclassOf(typeof(ThingItem)) || type.IsAbstract) continue;
                ThingItem thing = (ThingItem)System.Activator.CreateInstance(type);
                if (thing.Id == id && id != 404) return thing.SetAmount(amount);
            }
            return null;
        }
    }
}
