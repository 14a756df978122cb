/*
 * Checks two parts of the program: the face detector on a sample photo and on a generated
 * single-colour picture, and the update form closing by itself; the constructor readies
 * configuration, database and content server before each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FaceDect;
using Xunit;

namespace AvaTests
{
    public class PartsTests
    {
        public PartsTests()
        {
            TestProgram.Start();
            TestServer.Start();
        }

        [Fact]
        public void FaceDectorFindsTheFaceInAPhotoAndNoneInAPlainPicture()
        {
            // A fresh random folder per test keeps copies from earlier runs out of the way.
            string folder = Path.Combine(Path.GetTempPath(), TestProgram.NewId());
            Directory.CreateDirectory(folder);
            string photo = Path.Combine(folder, "messi5.jpg");
            File.Copy("/usr/share/doc/opencv-doc/examples/data/messi5.jpg", photo);
            string[] faces = new FaceDector(photo).getFacePath();
            Assert.NotEmpty(faces);
            // The first cropped face passes CheckManyUImg while the whole photo fails it.
            Assert.True(ManyuImgChecker.CheckManyUImg(faces[0]));
            Assert.False(ManyuImgChecker.CheckManyUImg(photo));

            string plain = Path.Combine(folder, "plain.png");
            using (Bitmap bitmap = new Bitmap(200, 200))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.SteelBlue);
                }
                bitmap.Save(plain);
            }
            Assert.Empty(new FaceDector(plain).getFacePath());
        }

        [Fact]
        public void AutoUpdateClosesByItselfWhenTheServerVersionIsNotNewer()
        {
            DateTime start = DateTime.Now;
            // Application.Run returns when the form closes, so the elapsed time shows it closed
            // unattended.
            Application.Run(new AutoUpdate.MainForm());
            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(20));
        }
    }
}
