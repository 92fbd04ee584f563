namespace SnakeGame.Common.Interfaces
{
    public interface ILevel
    {
        /// <summary>
        /// Writes walls into an existing grid; x and y are its width and height.
        /// </summary>
        void getPlayField(LocationStatus[][] statusGrid, int x, int y);
    }
}
