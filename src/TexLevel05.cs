namespace Combattanks2
{
    /// <summary>
    /// The type of Game1's Textlevel05 field, its own type unlike the other Texture2D level
    /// backgrounds.
    /// </summary>
    public class TexLevel05
    {
    }
}
