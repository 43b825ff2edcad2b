/*
 * Holds how one function is drawn: whether it is drawn, plus its color and line width. Every new
 * instance starts with drawing switched on.
 */
using System.Drawing;

namespace Pelrobex.Draw
{
    class FunctionDrawInfo
    {
        bool _draw;
        Color _color;
        float _width;

        public bool Draw
        {
            get { return _draw; }
            set { _draw = value; }
        }
        public Color Color
        {
            get { return _color; }
            set { _color = value; }
        }
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        internal FunctionDrawInfo(Color color, float width) : this(color, width, 255) { }
        internal FunctionDrawInfo(Color color, float width, int alpha)
        {
            // Drawing is switched on by default; callers turn it off through Draw.
            _draw = true;
            _color = color;
            _width = width;
        }
    }
}
