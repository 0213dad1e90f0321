/*
 * Reads material constants from the text boxes, builds per-node fixing codes from clicks on a
 * drawn mesh, and hands them to GlobalSystem.Algoritm. The Paint handler draws a 2-by-3 grid of
 * nodes split into Ns = 4 triangles. The Click handler hit-tests those same node positions and
 * raises each node's code. Start_Click turns the codes into one flag per degree of freedom. The
 * paint and click geometry, the Ns of 4 and the arrays sized 3 must stay in step, because each
 * handler recomputes node positions itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;
using System.Drawing;

namespace MKE
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void Young_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fixing codes for the three bottom-row nodes (GU1) and the three top-row nodes (GU2),
        /// filled only by clicks. 0 is free; 1, 2 and 3 are read by Start_Click.
        /// </summary>
        private int[] GU1=new int[3];
        private int[] GU2 = new int[3];

        private void Start_Click(object sender, EventArgs e)
        {
            // Six nodes in all, giving 12 degrees of freedom.
            int NumberOfNodes = 6;
            int Ns = 4;
            
            double E, mu, ro;
            if (!double.TryParse(Young.Text, out E) || !double.TryParse(nu.Text, out mu) || !double.TryParse(density.Text, out ro))
            {
                MessageBox.Show("Введите числа: модуль Юнга, коэффициент Пуассона, плотность");
                return;
            }

            // The bottom row comes first, so nodes 0 to 2 are the bottom row and nodes 3 to 5 the
            // top row, left to right.
            var GU = GU1.Concat(GU2).ToArray();

            // Node i owns flags 2i (horizontal) and 2i+1 (vertical). For example, two clicks on
            // the top middle node give GU2[1] = 2, so GU[4] = 2 and F_flag[9] is set.
            bool[] F_flag = new bool[NumberOfNodes * 2];
            for (int i = 0; i < NumberOfNodes; ++i)
            {
                if (GU[i] == 1) F_flag[2 * i] = true;
                if (GU[i] == 2) F_flag[2 * i+1] = true;
                if (GU[i] == 3)
                {
                    F_flag[2 * i] = true;
                    F_flag[2 * i+1] = true;
                }
            }

            GlobalSystem Global_System = new GlobalSystem();

            // Density enters only through -10*ro, passed beside 0; for ro = 2 the value is -20.
            var result = Global_System.Algoritm(Ns, NumberOfNodes, E, mu, F_flag, 0, -10*ro, 1);
            MessageBox.Show(result.ToString());
            
        
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            int Ns = 4;

            // With the 500-pixel box, the rows lie at y ≈ 83 and 417, and the columns at x = 125,
            // 250 and 375.
            float w = pictureBox1.Width;
            e.Graphics.DrawLine(Pens.Green, w / 4, w / 6, 3 * w / 4, w / 6);
            e.Graphics.DrawLine(Pens.Green, w / 4, 5 * w / 6, 3 * w / 4, 5 * w / 6);
            // Even i draws the column lines at 125, 250 and 375. Odd i draws a diagonal from the
            // top of the next column to the bottom of the previous one, so 4 triangles result.
            for (int i = 0; i <= Ns; ++i)
            {
                if(i%2==0) e.Graphics.DrawLine(Pens.Green, w / 4 + ((float)i / 2)*w / 2 / ((float)Ns / 2), w / 6, w / 4 + ((float)i / 2)*w / 2 / ((float)Ns / 2), 5 * w / 6);
                else e.Graphics.DrawLine(Pens.Green, w / 4 + ((float)(i+1) / 2) * w / 2 / ((float)Ns / 2), w / 6, w / 4 + ((float)(i-1) / 2) * w / 2 / ((float)Ns / 2), 5 * w / 6);
            }
            SolidBrush myBrush = new SolidBrush(Color.Black);
            
            // Ns - 1 gives three nodes per row, centred on the column positions with radius 10.
            for (int i=0; i<Ns-1;++i)
            {
                e.Graphics.FillEllipse(myBrush, w / 4 + i * w / 2 / ((float)Ns / 2) - 10, w / 6 - 10, 20, 20);
                e.Graphics.FillEllipse(myBrush, w / 4 + i * w / 2 / ((float)Ns / 2) - 10, 5*w / 6 - 10, 20, 20);
            }
            myBrush.Dispose();

        }
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            int Ns = 4;
            float w = pictureBox1.Width;
            // (Ns + 2) / 2 is 3, matching the three nodes per row and the array sizes.
            for (int i = 0; i < ((Ns + 2) / 2); ++i)
            {
                // A click counts when it lands within 10 pixels of a node centre.
                if (Math.Abs(Math.Sqrt(Math.Pow(pictureBox1.PointToClient(Cursor.Position).X - (w/4 + i * w / 2 / ((float)Ns / 2)), 2) + Math.Pow(pictureBox1.PointToClient(Cursor.Position).Y - w/6, 2))) < 10)
                {
                    GU2[i] = Math.Min(GU2[i] + 1, 3);
                }
                if (Math.Abs(Math.Sqrt(Math.Pow(pictureBox1.PointToClient(Cursor.Position).X - (w / 4 + i * w / 2 / ((float)Ns / 2)), 2) + Math.Pow(pictureBox1.PointToClient(Cursor.Position).Y - 5*w / 6, 2))) < 10)
                {
                    GU1[i] = Math.Min(GU1[i] + 1, 3);
                }

            }

            PictureBox pb = sender as PictureBox;
            SolidBrush brush = new SolidBrush(Color.Red);
            SolidBrush brush1 = new SolidBrush(Color.White);
            // Draws markers directly instead of through Paint. A red left triangle marks code 1, a
            // red lower triangle marks code 2, and both are red for code 3. White paints over the
            // other triangle so the previous marker is cleared.
            for (int i = 0; i < ((Ns + 2) / 2); ++i)
            {
                int x = Convert.ToInt32(w / 4 + i * w / 2 / ((float)Ns / 2));
                int y = Convert.ToInt32(5 * w / 6);

                if (GU1[i]==1)
                {
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x, y), new Point(x - 20, y - 20), new Point(x-20, y + 20) });
                    pb.CreateGraphics().FillPolygon(brush1, new Point[] { new Point(x, y), new Point(x - 20, y + 20), new Point(x + 20, y + 20) });
                }
                if (GU1[i] == 2)
                {
                    pb.CreateGraphics().FillPolygon(brush1, new Point[] { new Point(x, y), new Point(x - 20, y - 20), new Point(x - 20, y + 20) });
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x, y), new Point(x - 20, y + 20), new Point(x + 20, y + 20) });
                }
                if (GU1[i] == 3)
                {
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x, y), new Point(x - 20, y - 20), new Point(x - 20, y + 20) });
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x, y), new Point(x - 20, y + 20), new Point(x + 20, y + 20) });
                }

                int x1 = Convert.ToInt32(w / 4 + i * w / 2 / ((float)Ns / 2));
                int y1 = Convert.ToInt32(w / 6);
                if (GU2[i] == 1)
                {
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x1, y1), new Point(x1 - 20, y1 - 20), new Point(x1 - 20, y1 + 20) });
                    pb.CreateGraphics().FillPolygon(brush1, new Point[] { new Point(x1, y1), new Point(x1 - 20, y1 + 20), new Point(x1 + 20, y1 + 20) });
                }
                if (GU2[i] == 2)
                {
                    pb.CreateGraphics().FillPolygon(brush1, new Point[] { new Point(x1, y1), new Point(x1 - 20, y1 - 20), new Point(x1 - 20, y1 + 20) });
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x1, y1), new Point(x1 - 20, y1 + 20), new Point(x1 + 20, y1 + 20) });
                }
                if (GU2[i] == 3)
                {
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x1, y1), new Point(x1 - 20, y1 - 20), new Point(x1 - 20, y1 + 20) });
                    pb.CreateGraphics().FillPolygon(brush, new Point[] { new Point(x1, y1), new Point(x1 - 20, y1 + 20), new Point(x1 + 20, y1 + 20) });
                }

            }

        }

        private void textBox1_TextChanged_1(object sender, EventArgs e)
        {

        }
    }
}
