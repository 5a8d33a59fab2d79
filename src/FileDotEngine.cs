/*
 * Stands in for a Graphviz renderer by saving the dot text to a file instead of drawing an image.
 */
using System.IO;
using QuickGraph.Graphviz;
using QuickGraph.Graphviz.Dot;
namespace Graph_visualization
{
    public class FileDotEngine : IDotEngine
    {
        /// <summary>
        /// Ignores imageType, overwrites any existing file, and returns only the file name without
        /// its directory.
        /// </summary>
        public string Run(GraphvizImageType imageType, string dot, string outputFileName)
        {
            using (StreamWriter writer = new StreamWriter(outputFileName))
            {
                writer.Write(dot);
            }
            return Path.GetFileName(outputFileName);
        }
    }
}
