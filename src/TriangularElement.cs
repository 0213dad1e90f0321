/*
 * Holds one triangle's vertex coordinates and computes its area, strain matrix, stiffness and
 * nodal body-force vector, with h multiplying both stiffness and load.
 */
using MathNet.Numerics.LinearAlgebra;
using System;
using MathNet.Numerics.LinearAlgebra.Double;

namespace MKE
{
    public class TriangularElement
    {
        public Double x1 { get; set; }
        public Double y1 { get; set; }
        public Double x2 { get; set; }
        public Double y2 { get; set; }
        public Double x3 { get; set; }
        public Double y3 { get; set; }
        public TriangularElement(double _x1, double _y1, double _x2, double _y2, double _x3, double _y3)
        {
            this.x1 = _x1;
            this.y1 = _y1;
            this.x2 = _x2;
            this.y2 = _y2;
            this.x3 = _x3;
            this.y3 = _y3;
        }
        public Double A()
        {
            // Half the absolute cross product of two edges, so vertex order does not change the
            // sign; the triangle (0,0),(1,1),(0,1) gives 0.5.
            return 0.5 * Math.Abs(
                (x1 - x3) * (y2 - y3)
                -
                (x2 - x3) * (y1 - y3));
        }
        public Matrix<double> B()
        {
            // These are the coordinate differences of the strain matrix, left undivided by 2A; ke
            // restores that factor.
            Double a = y2 - y3;
            Double b = y3 - y1;
            Double c = y1 - y2;
            Double d = x3 - x2;
            Double e = x1 - x3;
            Double f = x2 - x1;
            Double[,] Be = new Double[3, 6] { { a, 0, b, 0, c, 0 },
                { 0, d, 0, e, 0, f },
                { d, a, e, b, f, c } };
            return DenseMatrix.OfArray(Be);
        }
        public Matrix<Double> ke(MatrixOfElasticModulus E, double h)
        {
            Matrix<Double> B = this.B();
            Matrix<Double> BT = this.B().Transpose();
            Double A = this.A();
            Matrix<double> temp = Matrix<double>.Build.Dense(6, 3);
            BT.Multiply(E, temp);
            Matrix<double> k = Matrix<double>.Build.Dense(6, 6);
            temp.Multiply(B, k);
            // B^T E B carries a factor of 4A^2 from the unscaled B, so multiplying by h/(4A) gives
            // h times A times the product for the true B; an A of zero divides by zero.
            k.Multiply((h / 4) / A, k);
            return k;
        }
        public Vector<double> fv(double bx, double by, double h)
        {
            Vector<double> force = Vector<double>.Build.Dense(6);
            force[0] = bx;
            force[1] = by;
            force[2] = bx;
            force[3] = by;
            force[4] = bx;
            force[5] = by;
            // Each of the three nodes takes a third of the body force times A times h; with A 0.5
            // and h 1, each entry is bx or by over 6.
            force.Multiply(A() * h / 3, force);
            return force;
        }
    }
}
