using Destiny.Game;
using Xunit;

namespace Destiny.Tests
{
    public class LocalStorageTests
    {
        [Fact]
        public void ValuesAreKeptPerKeyInTheFile()
        {
            LocalStorage.Save<string>(LocalStorageType.BlackList, "[1]", "gamer-a");
            LocalStorage.Save<int>(LocalStorageType.LoadingMode, 2);

            Assert.Equal("[1]", LocalStorage.Load<string>(LocalStorageType.BlackList, "gamer-a"));
            Assert.False(LocalStorage.HasKey(LocalStorageType.BlackList, "gamer-b"));
            Assert.Null(LocalStorage.Load<string>(LocalStorageType.BlackList, "gamer-b"));
            Assert.Equal(2, LocalStorage.Load<int>(LocalStorageType.LoadingMode));
            string file = System.IO.File.ReadAllText(System.IO.Path.Combine(UnityEngine.Application.persistentDataPath, "PlayerPrefs.json"));
            Assert.Contains("45_gamer-a", file);
        }
    }
}
