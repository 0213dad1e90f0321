/*
 * Builds the 3x3 plane-stress elasticity matrix from Young's modulus and Poisson's ratio. With E
 * 200 and nu 0.25, the diagonal terms are 213.33, the coupling terms 53.33 and the shear term 80.
 */
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;

namespace MKE
{
    public class MatrixOfElasticModulus : DenseMatrix
    {
        public MatrixOfElasticModulus(double E, double nu) : base(3, 3)
        {
            this[0, 0] = E / (1 - nu * nu);
            this[1, 1] = E / (1 - nu * nu);
            this[2, 2] = E / 2 / (1 + nu);
            this[0, 1] = nu * E / (1 - nu * nu);
            this[1, 0] = nu * E / (1 - nu * nu);
            this[1, 2] = 0;
            this[2, 1] = 0;
        }
    }
}
