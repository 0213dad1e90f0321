/*
 * Checks the solver in GlobalSystem and its parts against fixed values and mechanical properties.
 * It covers element stiffness and load, the removal of fixed degrees of freedom, the node links,
 * and a full solve of a four-element, six-node mesh.
 */
using System.Linq;
using MathNet.Numerics.LinearAlgebra;
using MKE;
using Xunit;

public class SolverTests
{
    [Fact]
    public void StartSolveWithBottomRowFixedGivesPlaneStressDisplacements()
    {
        // Twelve flags, true for the first six degrees of freedom (x and y of nodes 0 to 2), leave
        // six unknowns.
        bool[] flags = Enumerable.Range(0, 12).Select(i => i < 6).ToArray();
        var u = new GlobalSystem().Algoritm(4, 6, 200, 0.3, flags, 0, -10 * 2.0, 1);
        double[] expected = { -0.0019759439, -0.0364547194, 0.0049026700, -0.0460724952, 0.0138699397, -0.0581540552 };
        Assert.Equal(6, u.Count);
        // Each displacement is compared to nine decimal places.
        for (int i = 0; i < 6; i++) Assert.Equal(expected[i], u[i], 9);
    }

    [Fact]
    public void ElementStiffnessIsSymmetricAndGivesNoForceForRigidTranslation()
    {
        var element = new TriangularElement(1, 0, 2, 1, 1, 1);
        var k = element.ke(new MatrixOfElasticModulus(200, 0.3), 1);
        // Equals is exact, with no tolerance; a rigid shift in x or y must produce no nodal force.
        Assert.True(k.Equals(k.Transpose()));
        var alongX = Vector<double>.Build.DenseOfArray(new double[] { 1, 0, 1, 0, 1, 0 });
        var alongY = Vector<double>.Build.DenseOfArray(new double[] { 0, 1, 0, 1, 0, 1 });
        Assert.True((k * alongX).L2Norm() < 1e-9);
        Assert.True((k * alongY).L2Norm() < 1e-9);
        Assert.True(k.Diagonal().All(d => d > 0));
    }

    [Fact]
    public void ElementLoadSumsToAreaTimesThicknessTimesBodyForce()
    {
        var element = new TriangularElement(0, 0, 2, 0, 2, 3);
        // The triangle (0,0), (2,0), (2,3) has area 3, so the x shares must total 3 × 0.5 × 4 = 6
        // and the y shares 3 × 0.5 × −5 = −7.5.
        var f = element.fv(4, -5, 0.5);
        Assert.Equal(3 * 0.5 * 4, f[0] + f[2] + f[4], 9);
        Assert.Equal(3 * 0.5 * -5, f[1] + f[3] + f[5], 9);
    }

    [Fact]
    public void FixedFlagsDropExactlyTheirRowsAndColumns()
    {
        var system = new GlobalSystem();
        // Entry (i, j) holds 10i + j, so each kept value names its row and column; true flags drop
        // indices 0 and 2, keeping 1 and 3.
        var K = Matrix<double>.Build.Dense(4, 4, (i, j) => 10 * i + j);
        var F = Vector<double>.Build.Dense(4, i => i);
        bool[] flags = { true, false, true, false };
        Assert.Equal(new double[,] { { 11, 13 }, { 31, 33 } }, system.GUK(flags, K).ToArray());
        Assert.Equal(new double[] { 1, 3 }, system.GUF(flags, F).ToArray());
    }

    [Fact]
    public void LinksPickTheNodesWhoseCoordinatesElementCounterGives()
    {
        // Nodes 0 to 2 are the bottom row (y = 0), nodes 3 to 5 the top row (y = 1).
        var coordinates = Vector<double>.Build.DenseOfArray(new double[] { 0, 0, 1, 0, 2, 0, 0, 1, 1, 1, 2, 1 });
        var elements = new GlobalSystem().ElementCounter(4);
        for (int e = 0; e < 4; e++)
        {
            // The element number is one-based, and the product picks that element's six vertex
            // coordinates out of the twelve-entry vector.
            var picked = new MatrixOffLinks(e + 1, 6) * coordinates;
            var t = elements[e];
            Assert.Equal(new[] { t.x1, t.y1, t.x2, t.y2, t.x3, t.y3 }, picked.ToArray());
        }
    }
}
