namespace FinalProject
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            Project projectGame = new Project();

            projectGame.Run();
        }
    }
#endif
}
