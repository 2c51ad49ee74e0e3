using System.Drawing;

namespace vision_csharp_prj
{
    /// <summary>
    /// One row of the temperature points table, kept in Settings.temp_points as JSON.
    /// </summary>
    public class TemperaturePoint
    {
        public int number;
        public Point point;
        public double temperature;
    }
}
