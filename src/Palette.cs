/*
 * Names a palette of colors, each paired with a float position; the constructor keeps the caller's
 * lists themselves, so later changes to them show here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace vision_csharp_prj
{
    class Palette
    {
        public String name;
        public List<Color> colors = new List<Color>();
        public List<float> positions = new List<float>();

        public Palette(String _name, List<Color> _colors, List<float> _positions)
        {
            this.name = _name;
            this.colors = _colors;
            this.positions = _positions;
        }

    }
}
