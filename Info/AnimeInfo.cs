/*
 * Gathers what describes one animation: identifiers and URLs, one settings object per layer
 * (motion, face, music, sound, background, ornament, effect, track, text), and decoded frame data
 * with delays and a color table. The layer objects are built with their defaults at construction,
 * so callers can set their fields directly. Dispose releases the layer bitmaps and, on request,
 * the frames.
 */
using Factory;
using System.Drawing;

namespace Info
{
	public class AnimeInfo
	{
		/// <summary>
		/// The two allowed values of type.
		/// </summary>
		public const int TYPE_WK = 0;
		public const int TYPE_AVA = 1;

		public string id = "";
		public string userId = "";
		public string name = "";
		public string animeKey = "";
		public string path = "";
		public string previewPath = "";
		public string previewImgUrl = "";
		public string downloadUrl = "";
		public int type;

		public MotionInfo motion = new MotionInfo();
		public FaceInfo face = new FaceInfo();
		public MusicInfo music = new MusicInfo();
		public SoundInfo sound = new SoundInfo();
		public BgImageInfo bgImage = new BgImageInfo();
		public AdornInfo adorn = new AdornInfo();
		public EffectInfo effect = new EffectInfo();
		public TrackInfo track = new TrackInfo();
		public TextInfo text = new TextInfo();

		public byte[] buffer;
		public int frameCount;
		public Bitmap[] frames;
		public int[] delays;
		public int colorTableSize;
		public int[] colorTable;
		public int width;
		public int height;

		/// <summary>
		/// disposeFrames false keeps the frames array and its bitmaps alive, for example when they are
		/// still in use elsewhere, while the face, background and ornament images are always
		/// released.
		/// </summary>
		public void Dispose(bool disposeFrames)
		{
			if (frames != null)
			{
				if (disposeFrames)
				{
					for (int i = 0; i < frames.Length; i++)
					{
						frames[i].Dispose();
					}
					// Clearing the array lets a later call skip the loop rather than dispose the
					// same bitmaps again.
					frames = null;
				}
			}
			if (face.image != null)
			{
				face.image.Dispose();
				// Each image field is nulled after disposal so a repeated call does not dispose it
				// twice.
				face.image = null;
			}
			if (bgImage.image != null)
			{
				bgImage.image.Dispose();
				bgImage.image = null;
			}
			if (adorn.image != null)
			{
				adorn.image.Dispose();
				adorn.image = null;
			}
			if (text.image != null)
			{
				text.image.Dispose();
				text.image = null;
			}
		}

	}
}
