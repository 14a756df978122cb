/*
 * Exercises the database adapters on a DBCommon connection that each test opens and closes itself.
 * A LocalAnime row is written and read back through the typed AVA table. The managed number
 * changes between two calls. An insert made inside a transaction is gone after rollback.
 * GetUserContent finds an id only when its owner is in the list passed in.
 */
using Data;
using DataManager;
using DataManager.Bean;
using Xunit;

namespace AvaTests
{
    public class DataManagerTests
    {
        public DataManagerTests()
        {
            TestProgram.Start();
        }

        [Fact]
        public void LocalAnimeRowComesBackAsTheUninstallerReadsIt()
        {
            // The id is unique so that rows left by earlier runs in the same database cannot match
            // the loop below.
            string id = TestProgram.NewId();
            DBCommon db = new DBCommon();
            db.Open();
            LocalAnimeInfo info = new LocalAnimeInfo();
            info.userId = "tester";
            info.animeId = id;
            info.name = "n" + id;
            info.type = 1;
            info.binPath = "/x/" + id + "/anime.ava";
            info.previewPath = "/x/" + id + "/preview.png";
            Assert.True(new LocalAnimeTableAdapter(db).insertLocalAnime(info));
            // The rows are read back with a plain SELECT into the typed table rather than through
            // the adapter, which is how the uninstaller reads them. All rows come back, and the
            // loop picks this test's row by animeId.
            var table = (AVA.LocalAnimeDataTable)db.ExecuteQueryAll<AVA.LocalAnimeDataTable>("SELECT * FROM LocalAnime");
            db.Close();
            bool found = false;
            foreach (AVA.LocalAnimeRow row in table)
            {
                if (row.animeId == id)
                {
                    found = true;
                    Assert.Equal(info.binPath, row.binPath);
                    Assert.Equal(info.previewPath, row.previewPath);
                }
            }
            // The flag fails the test if the insert returned true but no row with the id was
            // stored.
            Assert.True(found);
        }

        [Fact]
        public void ManagedNumberIsNewEachCall()
        {
            DBCommon db = new DBCommon();
            db.Open();
            var adapter = new NumberManagerInfoTableAdapter(db);
            int first = adapter.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_ANIME);
            int second = adapter.getManagedTopNum(NumberManagerInfoTableAdapter.TYPE_ANIME);
            db.Close();
            // Only inequality is checked; the test assumes nothing about the step or direction
            // between the two numbers.
            Assert.NotEqual(first, second);
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRow()
        {
            string id = TestProgram.NewId();
            DBCommon db = new DBCommon();
            db.Open();
            db.BeginTransaction();
            CharacterInfo character = new CharacterInfo();
            character.id = id;
            character.name = id;
            Assert.True(new CharacterTableAdapter(db).InsertCharacter(character));
            // The lookup runs on the same connection after the rollback, so it sees whatever the
            // rollback left.
            db.RollBack();
            Assert.Null(new CharacterTableAdapter(db).GetCharacter(id));
            db.Close();
        }

        [Fact]
        public void IdListFindsRowsOfBothUsersAndNoneOfAThird()
        {
            string user = TestProgram.NewId();
            DBCommon db = new DBCommon();
            db.Open();
            var adapter = new UserContentTableAdapter(db);
            string[] owners = { user, "Common", "other" + user };
            string[] ids = new string[3];
            for (int i = 0; i < 3; i++)
            {
                UserContentInfo content = new UserContentInfo();
                content.userId = owners[i];
                content.id = ids[i] = TestProgram.NewId();
                content.binPath = "/x/" + ids[i];
                Assert.True(adapter.InsertUserContent(content));
            }
            // The list is the ids joined by the text ',' with no outer quotes, the same form
            // LocalAnimes in EditorLayersTests builds. Content of user and "Common" should match;
            // the third owner's should not.
            string idList = user + "','Common";
            Assert.NotNull(adapter.GetUserContent(idList, ids[0]));
            Assert.NotNull(adapter.GetUserContent(idList, ids[1]));
            Assert.Null(adapter.GetUserContent(idList, ids[2]));
            db.Close();
        }
    }
}
