namespace Combattanks2
{
    #region Using Statements
    #endregion

    /// <summary>
    /// The main class.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Run blocks until the game exits; the using block then disposes the game, even if Run
            // throws.
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
