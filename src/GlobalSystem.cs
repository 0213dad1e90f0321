/*
 * Assembles and solves a linear finite-element problem on triangular elements. Algoritm builds the
 * elasticity matrix. GlobalStiffness and GlobalForce then scatter each element's 6x6 stiffness and
 * 6-entry load into global arrays of size 2N through MatrixOffLinks. GUK and GUF strike out the
 * flagged degrees of freedom, and the reduced system is solved for the remaining displacements.
 * Element i in the loops is paired with link number i + 1, so ElementCounter's order must match
 * MatrixOffLinks' numbering.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using System.Linq;
using MathNet.Numerics.LinearAlgebra.Double;

namespace MKE
{
    public class GlobalSystem
    {
        public TriangularElement[] ElementCounter(int NumberOffElements)
        {
            // The four triangles are fixed, so a count under four throws on these writes and a
            // count over four leaves the extra slots null.
            TriangularElement[] triangularElements = new TriangularElement[NumberOffElements];
            triangularElements[0] = new TriangularElement(0, 0, 1, 1, 0, 1);
            triangularElements[1] = new TriangularElement(0, 0, 1, 0, 1, 1);
            triangularElements[2] = new TriangularElement(1, 0, 2, 1, 1, 1);
            triangularElements[3] = new TriangularElement(1, 0, 2, 0, 2, 1);
            return triangularElements;
        }
        public Matrix<double> GlobalStiffness(int NumberOffElements, int NumberOffNodes, MatrixOfElasticModulus E, double h)
        {
            Matrix<double> K = Matrix<double>.Build.Dense(NumberOffNodes * 2, NumberOffNodes * 2);
            for (int i = 0; i < NumberOffElements; i++)
            {
                Matrix<double> Links = new MatrixOffLinks(i + 1, NumberOffNodes);
                Matrix<double> T = Matrix<double>.Build.Dense(NumberOffNodes * 2, 6);
                // L^T times ke, then times L below, puts each element stiffness entry at its
                // nodes' global rows and columns.
                Links.Transpose().Multiply(ElementCounter(NumberOffElements)[i].ke(E, h), T);
                Matrix<double> TK = Matrix<double>.Build.Dense(NumberOffNodes * 2, NumberOffNodes * 2);
                T.Multiply(Links, TK);
                K = K.Add(TK);
            }
            return K;
        }
        public Vector<double> GlobalForce(int NumberOffElements, int NumberOffNodes, double bx, double by, double h)
        {
            Vector<double> force = Vector<double>.Build.Dense(NumberOffNodes * 2);
            for (int i = 0; i < NumberOffElements; i++)
            {
                Matrix<double> Links = new MatrixOffLinks(i + 1, NumberOffNodes);
                Vector<double> temp = Vector<double>.Build.Dense(NumberOffNodes * 2);
                Links.Transpose().Multiply(ElementCounter(NumberOffElements)[i].fv(bx, by, h), temp);
                force = force.Add(temp);
            }
            return force;
        }
        public Matrix<double> GUK(bool[] GUarray, Matrix<double> K)
        {
            // Walking from the last index down keeps the lower indices valid after each removal;
            // GUarray is indexed by global degree of freedom, two per node.
            for (int i = GUarray.Count() - 1; i >= 0; i--)
            {
                if (GUarray[i])
                {
                    K = K.RemoveColumn(i);
                    K = K.RemoveRow(i);
                }
            }
            return K;
        }
        public Vector<double> GUF(bool[] GUarray, Vector<double> F)
        {
            Matrix<double> B = F.ToColumnMatrix();
            for (int i = GUarray.Count() - 1; i >= 0; i--)
            {
                if (GUarray[i])
                {
                    B = B.RemoveRow(i);
                }
            }
            return B.Column(0);
        }
        public Vector<double> Algoritm(int NumberOffElements, int NumberOffNodes, double Young, double Nu, bool[] GUarray, double bx, double by, double h)
        {
            MatrixOfElasticModulus E = new MatrixOfElasticModulus(Young, Nu);
            Matrix<double> K = GlobalStiffness(NumberOffElements, NumberOffNodes, E, h);
            Vector<double> F = GlobalForce(NumberOffElements, NumberOffNodes, bx, by, h);
            Matrix<double> GUK1 = GUK(GUarray, K);
            Vector<double> GUF1 = GUF(GUarray, F);
            // Solve needs the reduced matrix to be nonsingular, which takes enough flagged degrees
            // of freedom to stop rigid-body motion.
            return GUK1.Solve(GUF1);
        }
    }
}
