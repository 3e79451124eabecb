// Replacement of the Subsistion library: where the health values live.
namespace SubsistionInternal
{
    public static class SubsistionHealthManager
    {
        public static int health = 20;
        public static int maxHealth = 20;
    }
}
