/*
 * Keeps one lazily built table that maps each integer effect code to a preview bitmap from the
 * assembly resources and a 5×5 float color matrix. Every public static accessor goes through
 * GetInstance, which creates the single instance and fills the table with InitEffects on first
 * use, so callers need no setup call. GetEffects lists the codes in ascending order and
 * IsExistValue checks one code. GetMatrix and GetBitmap return the stored objects by reference and
 * expect a code that exists.
 */
using System;
using System.Collections.Generic;
using Util;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Factory.Properties;
using System.Collections;

namespace Factory
{
    /// <summary>
    /// エフェクトファクトリーを提供します。
    /// </summary>
    public class EffectFactory
    {
        /// <summary>
        /// エフェクト一覧を取得します。
        /// </summary>
        /// <returns>エフェクト一覧</returns>
        public static int[] GetEffects() {
            // Going through GetInstance builds the table on first use. The Hashtable keys are
            // boxed ints that CopyTo unboxes into the int array. The sort is needed because
            // Hashtable enumeration order is unspecified; with the seven entries added in
            // InitEffects the result is 0 through 6.
            ICollection keys = EffectFactory.GetInstance().mEffects.Keys;
            int[] effects = new int[keys.Count];
            keys.CopyTo(effects, 0);
            Array.Sort(effects);
            return effects;
        }

        /// <summary>
        /// デフォルト
        /// </summary>
        public static int EFFECT_DEFAULT = 0;

        /// <summary>
        /// 白黒
        /// </summary>
        public static int EFFECT_GRAYSCALE = 1;

        /// <summary>
        /// ネガティブ？
        /// </summary>
        public static int EFFECT_NEGATIVE = 2;

        /// <summary>
        /// コントラスト
        /// </summary>
        public static int EFFECT_HIGH_CONTRAST = 3;

        /// <summary>
        /// 二値化
        /// </summary>
        public static int EFFECT_THRESHOLD = 4;

        /// <summary>
        /// 色回転(1)
        /// </summary>
        public static int EFFECT_ROTATION_1 = 5;

        /// <summary>
        /// 色回転(2)
        /// </summary>
        public static int EFFECT_ROTATION_2 = 6;

        #region 色プロファイル

        /// <summary>
        /// デフォルト
        /// </summary>
        private static float[][] MATRIX_DEFAULT = {
			new float[] {1, 0, 0, 0, 0},
			new float[] {0, 1, 0, 0, 0},
			new float[] {0, 0, 1, 0, 0},
			new float[] {0, 0, 0, 1, 0},
			new float[] {0, 0, 0, 0, 1}
		};

        /// <summary>
        /// 白黒
        /// </summary>
        private static float[][] MATRIX_GRAYSCALE = {
			new float[] {0.3086f, 0.3086f, 0.3086f, 0, 0},
			new float[] {0.6094f, 0.6094f, 0.6094f, 0, 0},
			new float[] {0.0820f, 0.0820f, 0.0820f, 0, 0},
			new float[] {    0,     0,     0, 1, 0},
			new float[] {    0,     0,     0, 0, 1}
		};

        /// <summary>
        /// ネガティブ？
        /// </summary>
        private static float[][] MATRIX_NEGATIVE = {
			new float[] {-1, 0, 0, 0, 0},
			new float[] {0, -1, 0, 0, 0},
			new float[] {0, 0, -1, 0, 0},
			new float[] {0, 0, 0, 1, 0},							
			new float[] {1, 1, 1, 0, 1}
		};

        /// <summary>
        /// コントラスト
        /// </summary>
        private static float[][] MATRIX_HIGH_CONTRAST = {
			new float[] { 1.5f,    0,    0, 0, 0},
			new float[] {    0, 1.5f,    0, 0, 0},
			new float[] {    0,    0, 1.5f, 0, 0},
			new float[] {    0,    0,    0, 1, 0},
			new float[] {-0.25f, -0.25f, -0.25f, 0, 1}
		};

        private static float[][] MATRIX_LOW_CONTRAST = {
			new float[] {0.5f,     0,     0, 0, 0},
			new float[] {    0, 0.5f,     0, 0, 0},
			new float[] {    0,     0, 1.5f, 0, 0},
			new float[] {    0,     0,     0, 1, 0},
			new float[] {0.25f, 0.25f, 0.25f, 0, 1}
		};

        private static float[][] MATRIX_HIGH_SATURATION = {
			new float[] {  1.13828f, -0.061720017f, -0.061720017f, 0, 0},
			new float[] {-0.121880025f,  1.07812f, -0.121880025f, 0, 0},
			new float[] { -0.016400004f,  -0.016400004f,  1.1836001f, 0, 0},
			new float[] {            0,             0,             0, 1, 0},
			new float[] {            0,             0,             0, 0, 1}
		};

        private static float[][] MATRIX_LOW_SATURATION = {
			new float[] {  0.86172f, 0.06172f, 0.06172f, 0,  0},
			new float[] { 0.12187999f, 0.92188f, 0.12187999f,  0,  0},
			new float[] {   0.0164f,   0.0164f,  0.8164f, 0,  0},
			new float[] {        0,        0,        0,  1,  0},
			new float[] {        0,        0,        0,  0,  1}
		};

        /// <summary>
        /// Each weight is 256 times the matching grayscale weight (0.3086×256 = 79.0016, 0.6094×256
        /// = 156.0064, 0.0820×256 = 20.992), and the three sum to 256. Multiplying a row vector (r,
        /// g, b, a, 1) by the matrix, with channels in 0 to 1, gives every color channel 256×luma −
        /// 128. Luma 0.5 gives 0, 0.51 gives 2.56 and 0.49 gives −2.56, so results land far outside
        /// 0 to 1 on either side of the midpoint.
        /// </summary>
        private static float[][] MATRIX_THRESHOLD = {
			new float[] { 79.0016f, 79.0016f, 79.0016f, 0,  0},
			new float[] { 156.0064f, 156.0064f, 156.0064f,  0,  0},
			new float[] {   20.992f,   20.992f,  20.992f, 0,  0},
			new float[] {        0,        0,        0,  1,  0},
			new float[] {     -128,     -128,     -128,  0,  1}
		};

        /// <summary>
        /// With the same row-vector product, output red takes input green, green takes blue and
        /// blue takes red. So (0.1, 0.5, 0.9) becomes (0.5, 0.9, 0.1), and alpha is unchanged.
        /// </summary>
        private static float[][] MATRIX_ROTATION_1 = {
			new float[] {  0, 0, 1, 0,  0},
			new float[] {        1, 0, 0,  0,  0},
			new float[] {        0,      1, 0,  0,  0},
			new float[] {        0,      0,       0,  1,  0},
			new float[] {        0,      0,     0,  0,  1}
		};

        /// <summary>
        /// Inverse of MATRIX_ROTATION_1: output red takes blue, green takes red and blue takes
        /// green, so (0.1, 0.5, 0.9) becomes (0.9, 0.1, 0.5). Applying one matrix after the other
        /// restores the input.
        /// </summary>
        private static float[][] MATRIX_ROTATION_2 = {
			new float[] {  0, 1, 0, 0,  0},
			new float[] {        0, 0, 1,  0,  0},
			new float[] {        1,      0, 0,  0,  0},
			new float[] {        0,      0,       0,  1,  0},
			new float[] {        0,      0,     0,  0,  1}
		};

        #endregion

        #region メンバ変数

        /// <summary>
        ///  エフェクト集
        /// </summary>
        private Hashtable mEffects;

        /// <summary>
        /// The single shared instance, null until the first GetInstance call.
        /// </summary>
        private static EffectFactory instance=null;

        #endregion

        /// <summary>
        /// エフェクトファクトリーのインスタンスを取得します
        /// </summary>
        /// <returns>エフェクトファクトリーのインスタンス</returns>
        public static EffectFactory GetInstance()
        {
            // InitEffects must run before the reference is returned, because every accessor reads
            // mEffects without a null check.
            if (instance == null)
            {
                instance = new EffectFactory();
                instance.InitEffects();
            }

            return instance;
        }

        /// <summary>
        /// エフェクトの情報
        /// </summary>
        public class EffectItem
        {
            /// <summary>
            /// イメージ
            /// </summary>
            public Bitmap bitmap;

            /// <summary>
            /// 色プロファイル
            /// </summary>
            public float[][] matrix;

            /// <summary>
            /// エフェクトの情報を生成する。
            /// </summary>
            /// <param name="bitmap">イメージ</param>
            /// <param name="matrix">色プロファイル</param>
            public EffectItem(Bitmap bitmap, float[][] matrix)
            {
                // Stores the references as given. GetMatrix and GetBitmap hand back these same
                // objects, so a caller's change to the returned array or bitmap is seen by every
                // later caller.
                this.bitmap = bitmap;
                this.matrix = matrix;
            }
        }

        /// <summary>
        /// エフェクトを初期化します。
        /// </summary>
        private void InitEffects()
        {

            // Hashtable.Add throws ArgumentException on a duplicate key, so the EFFECT_ codes must
            // stay distinct. Each bitmap is read once here through the resource accessors and kept
            // for the life of the instance.
            mEffects = new Hashtable();
            mEffects.Add(EFFECT_DEFAULT, new EffectItem(Factory.Properties.Resources.effect_default, MATRIX_DEFAULT));
            mEffects.Add(EFFECT_GRAYSCALE, new EffectItem(Factory.Properties.Resources.effect_grayscale, MATRIX_GRAYSCALE));
            mEffects.Add(EFFECT_NEGATIVE, new EffectItem(Factory.Properties.Resources.effect_negative, MATRIX_NEGATIVE));
            mEffects.Add(EFFECT_HIGH_CONTRAST, new EffectItem(Factory.Properties.Resources.effect_high_contrast, MATRIX_HIGH_CONTRAST));
            mEffects.Add(EFFECT_THRESHOLD, new EffectItem(Factory.Properties.Resources.effect_threshold, MATRIX_THRESHOLD));
            mEffects.Add(EFFECT_ROTATION_1, new EffectItem(Factory.Properties.Resources.effect_rotation_1, MATRIX_ROTATION_1));
            mEffects.Add(EFFECT_ROTATION_2, new EffectItem(Factory.Properties.Resources.effect_rotation_2, MATRIX_ROTATION_2));
        }

        /// <summary>
        /// 存在確認を行います。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>true:存在しています。 false:存在していません。</returns>
        public static bool IsExistValue(int value)
        {
            // Code 0 answers true without building the instance. It is also a key in mEffects, so
            // the result is the same either way.
            if ( EFFECT_DEFAULT == value )
            {
                return true;
            }

            return EffectFactory.GetInstance().mEffects.ContainsKey(value);
        }

        /// <summary>
        /// 指定したエフェクトの色プロファイルを取得します。
        /// </summary>
        /// <param name="effect">エフェクト</param>
        /// <returns>指定したエフェクトの色プロファイル</returns>
        public static float[][] GetMatrix(int effect)
        {
            // The Hashtable indexer yields null for an unknown code, so item.matrix then throws
            // NullReferenceException; check IsExistValue first. The array returned is the shared
            // static matrix, not a copy.
            EffectItem item = (EffectItem) EffectFactory.GetInstance().mEffects[effect];
            return item.matrix;
        }

        /// <summary>
        /// 指定したエフェクトのイメージを取得します。
        /// </summary>
        /// <param name="effect">エフェクト</param>
        /// <returns>指定したエフェクトのイメージ</returns>
        public static Bitmap GetBitmap(int effect)
        {
            // Same lookup as GetMatrix: an unknown code ends in NullReferenceException. The bitmap
            // returned is the one loaded in InitEffects, shared by all callers.
            EffectItem item = (EffectItem)EffectFactory.GetInstance().mEffects[effect];
            return item.bitmap;
        }
    }

}
