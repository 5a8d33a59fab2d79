/*
 * Checks Draw.DrawGraph and FileDotEngine.Run through real files: xUnit builds a new DrawTests for
 * each test, and its constructor moves into a fresh temp folder, so each test's graph.txt and
 * output stay apart.
 */
using System;
using System.IO;
using Xunit;

namespace Graph_visualization
{
    public class DrawTests
    {
        public DrawTests()
        {
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.GetTempPath() + Guid.NewGuid()).FullName);
        }

        [Fact]
        public void DrawGraphWritesNodesAndLabelledLinks()
        {
            // Three nodes, then two links given as source, target and label; ids follow listing
            // order, so A to B c becomes 0 -> 1.
            File.WriteAllText("graph.txt", "3\nA\nB c\nD\n2\nA\nB c\nx y\nD\nA\nz\n");
            Draw.DrawGraph();
            string dot = File.ReadAllText("blablabla.dot");
            foreach (string line in new[] { "0 [label=\"A\", shape=\"circle\"", "1 [label=\"B c\", shape=\"circle\"",
                "2 [label=\"D\", shape=\"circle\"", "0 -> 1 [label=\"x y\"", "2 -> 0 [label=\"z\"" })
                Assert.Contains("\n" + line, dot);
        }

        [Fact]
        public void RunWritesDotUnchangedAndReturnsFileName()
        {
            // Run is given a full path but returns only the file name.
            Assert.Equal("g.dot", new FileDotEngine().Run(default, "digraph {}", Path.GetFullPath("g.dot")));
            Assert.Equal("digraph {}", File.ReadAllText("g.dot"));
        }

        [Fact]
        public void LinkToUnlistedNodeStopsDrawGraph()
        {
            File.WriteAllText("graph.txt", "1\nA\n1\nA\nB\nx\n");
            Assert.ThrowsAny<Exception>(Draw.DrawGraph);
            Assert.False(File.Exists("blablabla.dot"));
            File.WriteAllText("graph.txt", "");
        }
    }
}
