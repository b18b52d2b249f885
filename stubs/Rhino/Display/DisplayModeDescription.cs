// Stand-in for the Rhino host's display mode (Rhino.Display.DisplayModeDescription): its name only.
namespace Rhino.Display
{
    public class DisplayModeDescription
    {
        public DisplayModeDescription(string englishName)
        {
            EnglishName = englishName;
        }

        public string EnglishName { get; }
    }
}
