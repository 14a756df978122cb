/*
 * Checks three static lookup classes against the message file and against each other: message text
 * with placeholder filling, the effect list with its bitmaps and grayscale matrix, and the music
 * tracks' names and paths. xUnit builds a new instance for every test, so the constructor runs
 * TestProgram.Start before each one.
 */
using System;
using Factory;
using MessageService;
using Util;
using Xunit;

namespace AvaTests
{
    public class FactoryTests
    {
        public FactoryTests()
        {
            TestProgram.Start();
        }

        [Fact]
        public void MessageFillsPlaceholderAndSwapsAMessageCodeForItsText()
        {
            // field is the plain text of M002. Passing M002 as W001's second argument must put
            // that text, not the code itself, into W001's {0}.
            string field = MessageOutput.GetMessageById(MessageOutput.M002);
            string text = MessageOutput.GetMessageById(MessageOutput.W001, MessageOutput.M002);
            Assert.Contains(field, text);
            Assert.DoesNotContain("{0}", text);
            Assert.DoesNotContain("M002", text);
            // A one-argument call returns the text as it stands, placeholder included.
            Assert.Contains("{0}", MessageOutput.GetMessageById(MessageOutput.W001));
        }

        [Fact]
        public void EffectFactoryListsItsEffectsWithBitmapsAndTheGrayscaleMatrix()
        {
            // The ids run 0 through 6 in order, so 7 is the first value outside the set, which the
            // last assertion checks.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6 }, EffectFactory.GetEffects());
            Assert.NotNull(EffectFactory.GetBitmap(EffectFactory.EFFECT_ROTATION_2));
            float[][] gray = EffectFactory.GetMatrix(EffectFactory.EFFECT_GRAYSCALE);
            // Every output channel takes the same weights of R, G and B.
            Assert.Equal(gray[0][0], gray[0][1]);
            Assert.Equal(gray[0][0], gray[0][2]);
            // The three weights in column 0 must sum to 1 within three decimal places, so a pure
            // white input still maps to white.
            Assert.Equal(1f, gray[0][0] + gray[1][0] + gray[2][0], 3);
            Assert.False(EffectFactory.IsExistValue(7));
        }

        [Fact]
        public void MusicFactoryNamesItsTenTracksFromTheMessageFile()
        {
            int[] musics = MusicFactory.GetMusics();
            Assert.Equal(10, musics.Length);
            // Track names come from message codes: MUSIC_1 maps to M009's text, and MUSIC_DEFAULT
            // has no name, so it gives null.
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.M009), MusicFactory.GetName(MusicFactory.MUSIC_1));
            Assert.EndsWith("music10.mp3", MusicFactory.GetPath(MusicFactory.MUSIC_10));
            Assert.Null(MusicFactory.GetName(MusicFactory.MUSIC_DEFAULT));
        }
    }
}
