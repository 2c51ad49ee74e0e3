// Stand-in for the thermal camera's wrapper library A2aWrapper.dll. There is no device here: one
// camera is always found, and each frame is computed as a warm body over a cooler room, the body
// moving from frame to frame. Only the members that the program calls are here.
using System;

namespace AstrohnWrapper
{
    public class TE_Wrap
    {
        public struct SCANINFO
        {
            public int hwnd_dev;
        }

        private const int width = 384;

        private const int height = 288;

        private int frame;

        private readonly Random noise = new Random();

        public SCANINFO[] ScanTE(IntPtr hwnd)
        {
            return new[] { new SCANINFO { hwnd_dev = 0 } };
        }

        public int OpenTE_B(IntPtr hwnd, int mode, int hwnd_dev)
        {
            return 0;
        }

        public int TE_B_GetWidth()
        {
            return width;
        }

        public int TE_B_GetHeight()
        {
            return height;
        }

        public int TE_B_ReadFlashData()
        {
            return 0;
        }

        public int TE_B_RecvImage()
        {
            frame++;
            return 0;
        }

        /// <summary>
        /// Row-major temperatures of the current frame: the room from 22 to 24 degrees top to
        /// bottom, and an elliptic body up to 36.6 degrees whose centre circles the middle of the
        /// frame, one turn every 60 frames, with a little sensor noise on every cell.
        /// </summary>
        public float[] TE_B_GetAllTemp()
        {
            var temps = new float[width * height];
            double angle = frame * Math.PI / 30;
            double cx = width / 2 + 60 * Math.Cos(angle);
            double cy = height / 2 + 40 * Math.Sin(angle);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double dx = (x - cx) / 70;
                    double dy = (y - cy) / 100;
                    double d2 = dx * dx + dy * dy;
                    double t = d2 < 1 ? 36.6 - 3 * d2 : 22 + 2.0 * y / height;
                    temps[y * width + x] = (float)(t + noise.NextDouble() * 0.2);
                }
            }
            return temps;
        }

        public int ShutterCalibrationOn()
        {
            return 1;
        }

        public void TE_B_Close()
        {
        }
    }
}
