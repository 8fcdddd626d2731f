namespace Ace.Fabrication.Core
{
    /// <summary>
    /// Marks a caller's description of a product that a factory can produce.
    /// </summary>
    public interface IBlueprint
    {
    }
}
