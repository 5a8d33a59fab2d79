/*
 * Hands control straight to Draw.DrawGraph and takes no command-line arguments.
 */
namespace Graph_visualization
{
    class Program
    {
        static void Main()
        {
            Draw.DrawGraph();
        }
    }
}
