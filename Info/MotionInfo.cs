/*
 * Describes one motion clip: identifiers and paths, raw header, config and body bytes, placement,
 * and face positions. Frame holds an untyped faces list and FaceRect stores an index with four
 * corner points; newFrame and newFace only construct empty instances.
 */
using System;
using System.Collections;

namespace Info {
    public class MotionInfo {
        /// <summary>
        /// These are static but not readonly, so changing them alters the faceRect size for
        /// instances created afterward.
        /// </summary>
        public static int FACE_RECT_X = 150;
        public static int FACE_RECT_Y = 2;

        public String characterId = "";
        public String id = "";
        public String path = "";
        public String previewPath = "";
        public String name = "";
        public float scale = 1;
        public int previewFrameIndex = 0;
        public byte[] header = null;
        public byte[] config = null;
        public byte[] buffer = null;
        public ArrayList frames = new ArrayList();
        public int[,] faceRect = new int[FACE_RECT_X, FACE_RECT_Y];
        public float translateX = 0;
        public float translateY = 0;

        public class Frame {
            public ArrayList faces = new ArrayList();
        }

        /// <summary>
        /// Each corner is stored on its own, so the shape need not be an axis-aligned rectangle.
        /// </summary>
        public class FaceRect {
            public int index;
            public float leftTopX;
            public float leftTopY;
            public float leftBottomX;
            public float leftBottomY;
            public float rightTopX;
            public float rightTopY;
            public float rightBottomX;
            public float rightBottomY;
        }

        public Frame newFrame() {
            return new Frame();
        }

        public FaceRect newFace() {
            return new FaceRect();
        }
    }
}
