/*
 * Builds a 6 by 2N selection matrix that maps one triangle's three nodes, x and y each, onto
 * global degree-of-freedom columns.
 */
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;

namespace MKE
{
    public class MatrixOffLinks : DenseMatrix
    {
        public MatrixOffLinks(int e, int NumberOffNodes): base(6, NumberOffNodes * 2)
        {
            double[,] temp = new double[3, NumberOffNodes];
            // Odd and even elements pick different node triples using integer division; with N 6,
            // element 1 gets nodes 0, 4, 3 and element 2 gets nodes 0, 1, 4.
            if (e % 2 == 1)
            {
                temp[0, (e + 1) / 2 - 1] = 1;
                temp[1, (NumberOffNodes + e + 1) / 2] = 1;
                temp[2, (NumberOffNodes + e - 1) / 2] = 1;
            }
            else
            {
                temp[0, e / 2 - 1] = 1;
                temp[1, e / 2] = 1;
                temp[2, (NumberOffNodes + e) / 2] = 1;
            }
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < NumberOffNodes; j++)
                {
                    this[2 * i, 2 * j] = temp[i, j] ;
                    this[2 * i + 1, 2 * j + 1] = temp[i, j];
                    this[2 * i + 1, 2 * j] = 0;
                    this[2 * i, 2 * j + 1] = 0;
                }
            }
        }
    }
}
