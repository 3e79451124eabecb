// Replacement of the Subsistion library: the local player's health, with its events.
using System;

public static class Subsistion
{
    public static Action<int> onDamage;
    public static Action<int> onHeal;
    public static Action onDeath;

    public static int Health
    {
        get { return SubsistionInternal.SubsistionHealthManager.health; }
    }

    public static int MaxHealth
    {
        get { return SubsistionInternal.SubsistionHealthManager.maxHealth; }
    }

    public static void DecreaseHealth(int amount)
    {
        if (Health <= 0) return;
        SubsistionInternal.SubsistionHealthManager.health -= amount;
        if (onDamage != null) onDamage(amount);
        if (Health <= 0 && onDeath != null) onDeath();
    }

    /// <summary>
    /// A negative amount lowers the health, as raw food does.
    /// </summary>
    public static void IncreaseHealth(int amount)
    {
        SetHealth(Health + amount);
        if (onHeal != null) onHeal(amount);
    }

    public static void SetHealth(int value)
    {
        SubsistionInternal.SubsistionHealthManager.health = Math.Min(value, MaxHealth);
    }

    public static void SetMaxHealth(int value)
    {
        SubsistionInternal.SubsistionHealthManager.maxHealth = value;
    }

    public static void RestoreHealth()
    {
        SetHealth(MaxHealth);
    }
}
