using System;
using Factory;
using MessageService;
using Util;
using Xunit;

namespace AVA.Tests
{
    public class FactoryTests
    {
        public FactoryTests()
        {
            Config.CreateConfig(AppDomain.CurrentDomain.BaseDirectory);
        }

        [Fact]
        public void MusicFactoryNamesItsTenTracksFromTheMessageFile()
        {
            int[] musics = MusicFactory.GetMusics();
            Assert.Equal(10, musics.Length);
            Assert.Equal(MessageOutput.GetMessageById(MessageOutput.M009), MusicFactory.GetName(MusicFactory.MUSIC_1));
            Assert.False(string.IsNullOrEmpty(MusicFactory.GetName(MusicFactory.MUSIC_10)));
            Assert.EndsWith("music10.mp3", MusicFactory.GetPath(MusicFactory.MUSIC_10));
        }
    }
}
