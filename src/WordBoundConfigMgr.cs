using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace BrivaRix.CallaVik.WordBound
{
    /// <summary>
    /// The config library: the levels by LevelID, and the bonus-word library, read from the JSON
    /// files LevelConfig.json and ExtraWord.json of one folder.
    /// </summary>
    public class WordBoundConfigMgr : Singleton<WordBoundConfigMgr>
    {
        public Dictionary<int, LevelConfigData> levelLibrary = new Dictionary<int, LevelConfigData>();
        private Dictionary<string, int> wordLibrary = new Dictionary<string, int>();

        /// <summary>
        /// Reads the Config folder shipped beside this assembly.
        /// </summary>
        public void Init()
        {
            Init(Path.Combine(Path.GetDirectoryName(typeof(WordBoundConfigMgr).Assembly.Location), "Config"));
        }

        public void Init(string path)
        {
            List<LevelConfigData> levels = JsonConvert.DeserializeObject<List<LevelConfigData>>(File.ReadAllText(Path.Combine(path, "LevelConfig.json")));
            for (int i = 0; i < levels.Count; i++)
            {
                levelLibrary[levels[i].LevelID] = levels[i];
            }

            List<ExtraWordDB> words = JsonConvert.DeserializeObject<List<ExtraWordDB>>(File.ReadAllText(Path.Combine(path, "ExtraWord.json")));
            for (int i = 0; i < words.Count; i++)
            {
                wordLibrary[words[i].Word.ToUpper()] = words[i].ID;
            }
        }

        /// <summary>
        /// Each bonus word, upper-case as CheckController matches it, to its ID.
        /// </summary>
        public Dictionary<string, int> GetWordLibrary()
        {
            return wordLibrary;
        }
    }
}
