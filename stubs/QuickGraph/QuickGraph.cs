// Stands in for QuickGraph: graphs are QuikGraph's, written as DOT text here.
using System;
using System.Collections.Generic;
using System.IO;
using QuikGraph;
using QuickGraph.Graphviz.Dot;

namespace QuickGraph
{
    public class AdjacencyGraph<TVertex, TEdge> : QuikGraph.AdjacencyGraph<TVertex, TEdge> where TEdge : IEdge<TVertex>
    {
    }

    public class TaggedEdge<TVertex, TTag>(TVertex source, TVertex target, TTag tag) : QuikGraph.TaggedEdge<TVertex, TTag>(source, target, tag)
    {
    }
}

namespace QuickGraph.Graphviz
{
    public interface IDotEngine
    {
        string Run(GraphvizImageType imageType, string dot, string outputFileName);
    }

    public delegate void FormatVertexEventHandler<TVertex>(object sender, FormatVertexEventArgs<TVertex> e);
    public delegate void FormatEdgeAction<TVertex, TEdge>(object sender, FormatEdgeEventArgs<TVertex, TEdge> e);

    public class FormatVertexEventArgs<TVertex>
    {
        public TVertex Vertex;
        public GraphvizVertex VertexFormatter = new();
    }

    public class FormatEdgeEventArgs<TVertex, TEdge>
    {
        public TEdge Edge;
        public GraphvizEdge EdgeFormatter = new();
    }

    public class GraphvizAlgorithm<TVertex, TEdge>(AdjacencyGraph<TVertex, TEdge> graph, string path, GraphvizImageType imageType)
        where TEdge : IEdge<TVertex>
    {
        public event FormatVertexEventHandler<TVertex> FormatVertex;
        public event FormatEdgeAction<TVertex, TEdge> FormatEdge;

        /// <summary>
        /// Generate returns nothing here, whereas QuickGraph's Generate returns the string that the
        /// engine's Run gives back.
        /// </summary>
        public void Generate(IDotEngine engine, string outputFileName)
        {
            var ids = new Dictionary<TVertex, int>();
            string dot = "digraph {\n";
            foreach (TVertex vertex in graph.Vertices)
            {
                var e = new FormatVertexEventArgs<TVertex> { Vertex = vertex };
                FormatVertex?.Invoke(this, e);
                var f = e.VertexFormatter;
                dot += $"{ids.Count} [{Attribute("label", f.Label)}{Attribute("shape", f.Shape)}{Attribute("color", f.StrokeColor)}"
                    + $"{Attribute("fontname", f.Font?.Name)}{Attribute("fontsize", f.Font?.Size)}];\n";
                ids.Add(vertex, ids.Count);
            }
            foreach (TEdge edge in graph.Edges)
            {
                var e = new FormatEdgeEventArgs<TVertex, TEdge> { Edge = edge };
                FormatEdge?.Invoke(this, e);
                var f = e.EdgeFormatter;
                dot += $"{ids[edge.Source]} -> {ids[edge.Target]} [{Attribute("label", f.Label.Value)}"
                    + $"{Attribute("fontname", f.Font?.Name)}{Attribute("fontsize", f.Font?.Size)}];\n";
            }
            engine.Run(imageType, dot + "}\n", Path.Combine(path, outputFileName));
        }

        // name="value", escaped, if set.
        static string Attribute(string name, object value)
        {
            string text = value as string ?? FormattableString.Invariant($"{value}").ToLowerInvariant();
            return value == null ? "" : name + "=\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\", ";
        }
    }
}

namespace QuickGraph.Graphviz.Dot
{
    /// <summary>
    /// Each enum has only one member here, while QuickGraph's enums list many more, such as Svg and
    /// Jpeg image types and Box and Ellipse shapes.
    /// </summary>
    public enum GraphvizImageType { Png }
    public enum GraphvizVertexShape { Circle }
    public enum GraphvizColor { Black }

    public class GraphvizFont(string name, float size)
    {
        public string Name = name;
        public float Size = size;
    }

    public class GraphvizVertex
    {
        public string Label;
        public GraphvizVertexShape? Shape;
        public GraphvizColor? StrokeColor;
        public GraphvizFont Font;
    }

    public class GraphvizEdgeLabel
    {
        public string Value;
    }

    public class GraphvizEdge
    {
        public GraphvizEdgeLabel Label = new();
        public GraphvizFont Font;
    }
}
