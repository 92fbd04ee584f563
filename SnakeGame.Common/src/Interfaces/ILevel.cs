namespace SnakeGame.Common.Interfaces
{
    public interface ILevel
    {
        /// <summary>
        /// Writes walls into an existing grid of the given width and height.
        /// </summary>
        void getPlayField(LocationStatus[][] statusGrid, int width, int height);
    }
}
