/*
 * Singleton entry point that loads the level configuration once and hands out initialized
 * PlayController instances. Init or Init(path) must run before GetPlayController(levelID), which
 * reads levelLibrary; the LevelConfigData overload takes the config directly.
 */
namespace BrivaRix.CallaVik.WordBound
{
    public class PlayControllerSDK : Singleton<PlayControllerSDK>
    {
        /// <summary>
        /// Set by whichever Init runs first; later calls of either overload do nothing.
        /// </summary>
        private bool isInit;

        public void Init()
        {
            if(!isInit)
            {
                WordBoundConfigMgr.Instance.Init();
                isInit = true;
            }

        }

        public void Init(string path)
        {
            if (!isInit)
            {
                WordBoundConfigMgr.Instance.Init(path);
                isInit = true;
            }
        }

        public PlayController GetPlayController(int levelID,string save = null)
        {
            LevelConfigData gameData = WordBoundConfigMgr.Instance.levelLibrary[levelID];
            PlayController play = new PlayController();

            // A null or empty save starts the level fresh; otherwise the save is applied if it
            // matches, and the controller is returned either way, since Init's result is not
            // checked.
            if (string.IsNullOrEmpty(save))
            {
                play.Init(gameData);
            }
            else
            {
                play.Init(gameData, save);
            }
            return play;
        }

        public PlayController GetPlayController(LevelConfigData levelConfigData, string save = null)
        {
            PlayController play = new PlayController();
            if (string.IsNullOrEmpty(save))
            {
                play.Init(levelConfigData);
            }
            else
            {
                play.Init(levelConfigData, save);
            }
            return play;
        }

    }
}
