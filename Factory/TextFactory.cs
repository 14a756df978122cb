/*
 * Holds a lazily built table from integer text-effect codes 0 to 4 to TextValue records. Each
 * record names a PNG under the application's Resource\text folder, with a point, a width and
 * height, and an integer color. GetText goes through GetInstance, which creates the single
 * instance and runs InitTexts on first use. Because TextValue is a struct, the table holds boxed
 * copies and GetText gives each caller its own copy.
 */
using System;
using System.Collections;
using Util;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Factory
{
    /// <summary>
    /// 文字エフェクト生成クラス
    /// </summary>
    public class TextFactory
    {
        /// <summary>
        /// InitTexts runs before the instance is returned, because GetText reads mTexts without a
        /// null check.
        /// </summary>
        public static TextFactory GetInstance()
        {
            if (instance == null)
            {
                instance = new TextFactory();
                instance.InitTexts();
            }

            return instance;
        }

        //文字エフェクト初期化
        private void InitTexts()
        {
            mTextsPath = new Hashtable();
            String rootPath = Util.Config.GetConfig().ApplicationPath;
            
            mTexts = new Hashtable();
            // One struct variable is refilled and added five times. This works because Add boxes a
            // copy of the struct each time, so later assignments do not alter entries already
            // stored. Each block sets every field again, so no value carries over from one entry
            // to the next.
            TextFactory.TextValue textValue = new TextFactory.TextValue();
            textValue.path = rootPath + "Resource\\text\\T005.png";
            textValue.point = new PointF(17, 18);
            textValue.realHeight = 58;
            textValue.realWidth = 67;
            textValue.color = 16777215;
            mTexts.Add(TEXT_1, textValue);


            textValue.path = rootPath + "Resource\\text\\T002.png";
            textValue.point = new PointF(10, 10);
            textValue.realHeight = 82;
            textValue.realWidth = 75;
            textValue.color = 36585;
            mTexts.Add(TEXT_2, textValue);


            textValue.path = rootPath + "Resource\\text\\T003.png";
            textValue.point = new PointF(10, 19);
            textValue.realWidth = 71;
            textValue.realHeight = 55;
            textValue.color = 15963904;
            mTexts.Add(TEXT_3, textValue);


            textValue.path = rootPath + "Resource\\text\\T004.png";
            textValue.point = new PointF(20, 20);
            textValue.realHeight = 58;
            textValue.realWidth = 64;
            textValue.color = 16777090;
            mTexts.Add(TEXT_4, textValue);

            textValue.path = rootPath + "Resource\\text\\T001.png";
            textValue.point = new PointF(11, 9);
            textValue.realHeight = 72;
            textValue.realWidth = 78;
            textValue.color = 16734304;
            mTexts.Add(TEXT_5, textValue);
        }

        public static TextFactory.TextValue GetText(int value)
        {

            // An unknown code gives null from the indexer, and unboxing null into the struct
            // throws NullReferenceException. TEXT_DEFAULT is a string, not one of the int keys.
            return (TextFactory.TextValue) TextFactory.GetInstance().mTexts[value];
        }

        #region 文字エフェクト取得用定数

        /// <summary>
        /// デフォルト値 
        /// </summary>
        public static String TEXT_DEFAULT = "-1";
        
        /// <summary>
        /// 文字エフェクト(1)
        /// </summary>
        public static int TEXT_1 = 0;

        /// <summary>
        /// 文字エフェクト(2)
        /// </summary>
        public static int TEXT_2 = 1;

        /// <summary>
        /// 文字エフェクト (3)
        /// </summary>
        public static int TEXT_3 = 2;

        /// <summary>
        /// 文字エフェクト (4)
        /// </summary>
        public static int TEXT_4 = 3;

        /// <summary>
        /// 文字エフェクト (5)
        /// </summary>
        public static int TEXT_5 = 4;

        #endregion

        #region メンバー変数

        private Hashtable mTextsPath;

        private Hashtable mTexts;



        #endregion
        /// <summary>
        /// Because this is a value type, a caller can edit the copy returned by GetText without
        /// changing the stored entry.
        /// </summary>
        public struct TextValue {
            public String path;

            public PointF point;

            public int realHeight;

            public int realWidth;

            public int color;
        }


        private static TextFactory instance = null;
    }
}
