/// <summary>
/// The dig category of a block: DigValues uses the tool's Wood, Stone or Soil sharpness for these
/// and its Other sharpness for everything else.
/// </summary>
public enum BlockType
{
    Soil,
    Stone,
    Wood,
    Other
}
