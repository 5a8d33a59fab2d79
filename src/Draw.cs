/*
 * Builds a directed graph from graph.txt and writes it out as Graphviz dot text through
 * FileDotEngine. The input is a vertex count, then one vertex name per line, then an edge count,
 * then three lines per edge: source, target and label. While the dot text is built, QuickGraph
 * raises a formatting event for each vertex and edge, and the two handlers here set their look.
 */
using System.Drawing;
using System.IO;
using QuickGraph;
using QuickGraph.Graphviz;

namespace Graph_visualization
{
    public static class Draw
    {
        static string DotFileName = "blablabla.dot";
        public static void DrawGraph()
        {
            var graph = new AdjacencyGraph<string, TaggedEdge<string, string>>();
            using StreamReader din = new StreamReader("graph.txt");
            // int.Parse throws if the line is not a number, or if the file ends early and ReadLine
            // returns null.
            int N = int.Parse(din.ReadLine());
            for (int i = 0; i < N; i++)
            {
                string v = din.ReadLine();
                graph.AddVertex(v);
            }
            int M = int.Parse(din.ReadLine());
            for (int i = 0; i < M; i++)
            {
                string st= din.ReadLine();
                string to= din.ReadLine();
                string name = din.ReadLine();
                graph.AddEdge(new TaggedEdge<string, string>(st, to, name));
            }
            // The Png image type has no effect, because FileDotEngine only saves the dot text.
            var gv = new GraphvizAlgorithm<string, TaggedEdge<string, string>>(graph, ".\\", QuickGraph.Graphviz.Dot.GraphvizImageType.Png);
            gv.FormatVertex += FormatVertex;
            gv.FormatEdge += FormatEdge;
            gv.Generate(new FileDotEngine(), DotFileName);
        }
        static void FormatVertex(object sender, FormatVertexEventArgs<string> e)
        {
            // Each circle is labelled with the vertex name.
            e.VertexFormatter.Label = e.Vertex;
            e.VertexFormatter.Shape = QuickGraph.Graphviz.Dot.GraphvizVertexShape.Circle;
            e.VertexFormatter.StrokeColor = QuickGraph.Graphviz.Dot.GraphvizColor.Black;
            e.VertexFormatter.Font = new QuickGraph.Graphviz.Dot.GraphvizFont(FontFamily.GenericSansSerif.Name, 14);
        }
        static void FormatEdge(object sender, FormatEdgeEventArgs<string, TaggedEdge<string, string>> e)
        {
            
            // The third line read for each edge becomes its visible label.
            e.EdgeFormatter.Label.Value = e.Edge.Tag;
            e.EdgeFormatter.Font = new QuickGraph.Graphviz.Dot.GraphvizFont(FontFamily.GenericSansSerif.Name, 13);
        }
        
    }
}
