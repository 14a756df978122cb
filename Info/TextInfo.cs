using System.Drawing;
using Factory;

namespace Info
{
    /// <summary>
    /// The caption balloon: which balloon (id, path of its image), where its text area lies in the
    /// image (locatePoint, realWidth, realHeight), the caption with its colour and font name, and
    /// its placement on the stage. id TEXT_DEFAULT means no balloon.
    /// </summary>
    public class TextInfo
    {
        public string id = TextFactory.TEXT_DEFAULT;
        public string path = "";
        public PointF locatePoint;
        public int realWidth;
        public int realHeight;
        public string textColor = "";
        public bool isSecected;
        public string text = "";
        public string font = "";
        public int angle;
        public float scale = 1;
        public Bitmap image;
    }
}
