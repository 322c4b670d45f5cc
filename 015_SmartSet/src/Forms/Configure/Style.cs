namespace SmartSet.Forms.Configure
{
    /// <summary>How CommonListWithStyleForm lays out one item's row: its height.</summary>
    public class Style
    {
        public int Height;

        public Style(int height)
        {
            Height = height;
        }
    }
}
