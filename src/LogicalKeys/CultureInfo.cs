/*
 * Declares an empty internal class with only a parameterless constructor, holding no state.
 */
namespace WpfKb.LogicalKeys
{
    class CultureInfo
    {
        public CultureInfo()
        {
        }
    }
}
