/// <summary>
/// The sound family of a block; BlockSoundIndex turns it into clip names, and Unknown falls to its
/// default clip.
/// </summary>
public enum SoundType
{
    None,
    Unknown,
    Stone,
    Grass,
    Gravel,
    Wood,
    Slime,
    Snow,
    Sand,
    Water
}
