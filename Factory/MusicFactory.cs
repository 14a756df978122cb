/*
 * Maps integer background-music codes 1 to 10 to an mp3 path under the application folder and to a
 * display name taken from the message service. Both tables are built together on the first
 * GetInstance call and use the same keys, so a code that has a path also has a name. Code 0,
 * MUSIC_DEFAULT, is in neither table. IsExistValue accepts it, GetName and GetPath return null for
 * it, and GetMusics leaves it out of the sorted list.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Util;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace Factory
{
    /// <summary>
    /// BGM取得クラス
    /// </summary>
    public class MusicFactory
    {

        #region 定数定義

        /// <summary>
        /// なし
        /// </summary>
        public static int MUSIC_DEFAULT = 0;
        /// <summary>
        /// BGM1
        /// </summary>
        public static int MUSIC_1 = 1;
        /// <summary>
        /// BGM2
        /// </summary>
        public static int MUSIC_2 = 2;
        /// <summary>
        /// BGM3
        /// </summary>
        public static int MUSIC_3 = 3;
        /// <summary>
        /// BGM4
        /// </summary>
        public static int MUSIC_4 = 4;
        /// <summary>
        /// BGM5
        /// </summary>
        public static int MUSIC_5 = 5;
        /// <summary>
        /// BGM6
        /// </summary>
        public static int MUSIC_6 = 6;
        /// <summary>
        /// BGM7
        /// </summary>
        public static int MUSIC_7 = 7;
        /// <summary>
        /// BGM8
        /// </summary>
        public static int MUSIC_8 = 8;
        /// <summary>
        /// BGM9
        /// </summary>
        public static int MUSIC_9 = 9;
        /// <summary>
        /// BGM10
        /// </summary>
        public static int MUSIC_10 = 10;
        
        #endregion

        #region メンバ変数

        /// <summary>
        /// Shared instance, created and filled on the first GetInstance call.
        /// </summary>
        private static MusicFactory instance = null;
        
        /// <summary>
        /// Maps each code to its full mp3 path. Its keys are the set that IsExistValue checks and
        /// GetMusics lists.
        /// </summary>
        private Hashtable mMusicsPath;
        
        /// <summary>
        /// Maps each code to its display name, filled with the same keys as mMusicsPath.
        /// </summary>
        private Hashtable mMusicsName;
        #endregion

        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        /// <returns>インスタンス</returns>
        public static MusicFactory GetInstance()
        {
            // InitMusics runs before the instance is returned, because the accessors read both
            // tables without null checks.
            if (instance == null)
            {
                instance = new MusicFactory();
                instance.InitMusics();
            }

            return instance;
        }

        /// <summary>
        /// BGM初期化
        /// </summary>
        private void InitMusics()
        {
            mMusicsPath = new Hashtable();
            mMusicsName = new Hashtable();
            // ApplicationPath is joined to the relative folder by plain concatenation, so it must
            // already end with a directory separator for the paths to be valid. Only strings are
            // built here; nothing checks that the files exist.
            String rootPath = Util.Config.GetConfig().ApplicationPath;
            mMusicsPath.Add(MUSIC_1, rootPath + "Resource\\music\\music1.mp3");
            mMusicsPath.Add(MUSIC_2, rootPath + "Resource\\music\\music2.mp3");
            mMusicsPath.Add(MUSIC_3, rootPath + "Resource\\music\\music3.mp3");
            mMusicsPath.Add(MUSIC_4, rootPath + "Resource\\music\\music4.mp3");
            mMusicsPath.Add(MUSIC_5, rootPath + "Resource\\music\\music5.mp3");
            mMusicsPath.Add(MUSIC_6, rootPath + "Resource\\music\\music6.mp3");
            mMusicsPath.Add(MUSIC_7, rootPath + "Resource\\music\\music7.mp3");
            mMusicsPath.Add(MUSIC_8, rootPath + "Resource\\music\\music8.mp3");
            mMusicsPath.Add(MUSIC_9, rootPath + "Resource\\music\\music9.mp3");
            mMusicsPath.Add(MUSIC_10, rootPath + "Resource\\music\\music10.mp3");

            // Message ids M009 to M018 pair with codes 1 to 10 in order. Each name is fetched once
            // here and cached for the life of the instance.
            mMusicsName.Add(MUSIC_1, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M009,null));
            mMusicsName.Add(MUSIC_2, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M010, null));
            mMusicsName.Add(MUSIC_3, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M011, null));
            mMusicsName.Add(MUSIC_4, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M012, null));
            mMusicsName.Add(MUSIC_5, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M013, null));
            mMusicsName.Add(MUSIC_6, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M014, null));
            mMusicsName.Add(MUSIC_7, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M015, null));
            mMusicsName.Add(MUSIC_8, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M016, null));
            mMusicsName.Add(MUSIC_9, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M017, null));
            mMusicsName.Add(MUSIC_10, MessageService.MessageOutput.GetMessageById(MessageService.MessageOutput.M018, null));

        }

        /// <summary>
        /// 存在確認を行います。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>true:存在しています。 false:存在していません。</returns>
        public static bool IsExistValue(int value)
        {
            // Code 0 means no music and has no table entry, so this early return is the only way
            // it counts as valid. Any other code must be a key of mMusicsPath.
            if (MUSIC_DEFAULT == value)
            {
                return true;
            }

            return MusicFactory.GetInstance().mMusicsPath.ContainsKey(value);
        }

        /// <summary>
        /// 音楽の名前を取得
        /// </summary>
        /// <param name="value">音楽値</param>
        /// <returns>音楽名</returns>
        public static String GetName(int value)
        {

            // An unknown code, including 0, yields null from the Hashtable indexer, and the cast
            // passes null through. Callers get null rather than an exception.
            return (String)MusicFactory.GetInstance().mMusicsName[value];
        }

        /// <summary>
        /// 音楽へのフルパスを取得
        /// </summary>
        /// <param name="value">音楽値</param>
        /// <returns>音楽へのフルパス</returns>
        public static String GetPath(int value)
        {

            // Works like GetName: returns null for 0 or any unknown code.
            return (String)MusicFactory.GetInstance().mMusicsPath[value];
        }

        /// <summary>
        /// 音楽一覧を取得します。
        /// </summary>
        /// <returns>音楽一覧</returns>
        public static int[] GetMusics()
        {
            // The boxed int keys are copied into the array and sorted, because Hashtable order is
            // unspecified. The result is 1 to 10, without the default code 0.
            ICollection keys = MusicFactory.GetInstance().mMusicsPath.Keys;
            int[] musics = new int[keys.Count];
            keys.CopyTo(musics, 0);
            Array.Sort(musics);
            return musics;
        }
    }
}
