/*
 * Stand-in for the 3D scene view (a renderer, not rebuilt here). It keeps a plain camera
 * (heading, tilt, distance), a list of the views it has shown for LastScene/NextScene, and
 * draws the three axes as that camera sees them with the camera's numbers as text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MIRELOR.XYZ
{
    public class XSceneControl : UserControl
    {
        private struct View
        {
            public double Heading;
            public double Tilt;
            public double Distance;
        }

        private static readonly View StartView = new View { Heading = 45, Tilt = 30, Distance = 10 };
        private const double RotateStep = 15;
        private const double ZoomFactor = 0.8;

        private readonly List<View> m_visitedViews = new List<View> { StartView };
        private int m_currentIndex;

        public XSceneControl()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        public double Heading { get { return m_visitedViews[m_currentIndex].Heading; } }
        public double Tilt { get { return m_visitedViews[m_currentIndex].Tilt; } }
        public double Distance { get { return m_visitedViews[m_currentIndex].Distance; } }

        public void ResetView() { ShowView(StartView); }
        public void ZoomIn() { ShowView(Heading, Tilt, Distance * ZoomFactor); }
        public void ZoomOut() { ShowView(Heading, Tilt, Distance / ZoomFactor); }
        public void RotateLeft() { ShowView(Heading - RotateStep, Tilt, Distance); }
        public void RotateRight() { ShowView(Heading + RotateStep, Tilt, Distance); }
        public void RotateUp() { ShowView(Heading, Tilt + RotateStep, Distance); }
        public void RotateDown() { ShowView(Heading, Tilt - RotateStep, Distance); }
        public void TopView() { ShowView(0, 90, Distance); }
        public void FrontView() { ShowView(0, 0, Distance); }
        public void LeftView() { ShowView(90, 0, Distance); }

        public void LastScene()
        {
            if (m_currentIndex > 0)
                m_currentIndex--;
            Invalidate();
        }

        public void NextScene()
        {
            if (m_currentIndex < m_visitedViews.Count - 1)
                m_currentIndex++;
            Invalidate();
        }

        private void ShowView(double heading, double tilt, double distance)
        {
            ShowView(new View { Heading = heading, Tilt = tilt, Distance = distance });
        }

        /// <summary>
        /// A new view drops the views after the current one, as a browser's history does.
        /// </summary>
        private void ShowView(View view)
        {
            m_visitedViews.RemoveRange(m_currentIndex + 1, m_visitedViews.Count - m_currentIndex - 1);
            m_visitedViews.Add(view);
            m_currentIndex = m_visitedViews.Count - 1;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double h = Heading * Math.PI / 180, t = Tilt * Math.PI / 180;
            double scale = 4 * Math.Min(ClientSize.Width, ClientSize.Height) / Distance;
            PointF origin = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            double[][] axes = { new double[] { 1, 0, 0 }, new double[] { 0, 1, 0 }, new double[] { 0, 0, 1 } };
            Color[] colors = { Color.Red, Color.Green, Color.Blue };
            string[] names = { "X", "Y", "Z" };
            for (int i = 0; i < 3; i++)
            {
                double x = axes[i][0] * Math.Cos(h) - axes[i][1] * Math.Sin(h);
                double y = axes[i][0] * Math.Sin(h) + axes[i][1] * Math.Cos(h);
                double up = axes[i][2] * Math.Cos(t) + y * Math.Sin(t);
                PointF end = new PointF(origin.X + (float)(x * scale), origin.Y - (float)(up * scale));
                using (Pen pen = new Pen(colors[i], 2))
                    e.Graphics.DrawLine(pen, origin, end);
                e.Graphics.DrawString(names[i], Font, Brushes.Black, end);
            }
            e.Graphics.DrawString(string.Format("Heading {0}°  Tilt {1}°  Distance {2:0.00}", Heading, Tilt, Distance),
                Font, Brushes.Black, 4, 4);
        }
    }
}
