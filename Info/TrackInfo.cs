/*
 * Holds a two-dimensional float point table, null until assigned, and a separate count.
 */
namespace Info {
    public class TrackInfo {
        public float[,] points;
        public int count;
    }
}
