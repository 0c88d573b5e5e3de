/*
 * Plays one level on the console. The level ID and an optional save path come from the command
 * line, and the SDK singleton is initialised before a PlayController is opened, from saved text
 * when the save file exists. Input is then read line by line. "hint", "shuffle" and "save" act on
 * the controller, and any other line is a guess. The loop ends when the level is finished or input
 * runs out. Guess turns letters into key IDs for TryKey and prints the newest record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrivaRix.CallaVik.WordBound;

namespace WordBound.Examples
{
    /// <summary>
    /// Plays one level of the shipped config on the console, as the game's screen does:
    /// dotnet run --project examples/Play -- LEVEL_ID [SAVE_FILE]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the program prints usage and exits with 1; every other path
            // returns 0, even when input ends unsolved.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: LEVEL_ID [SAVE_FILE]");
                return 1;
            }
            // A LEVEL_ID that is not an integer makes int.Parse throw a FormatException.
            int levelID = int.Parse(args[0]);
            // A null saveFile both skips loading and makes the "save" command refuse.
            string saveFile = args.Length > 1 ? args[1] : null;

            // Init has to run before GetPlayController, the same order the tests use.
            PlayControllerSDK.Instance.Init();
            PlayController play;
            // A save path that does not exist yet opens a fresh level, and a later "save" then
            // creates that file.
            if (saveFile != null && File.Exists(saveFile))
            {
                play = PlayControllerSDK.Instance.GetPlayController(levelID, File.ReadAllText(saveFile));
            }
            else
            {
                play = PlayControllerSDK.Instance.GetPlayController(levelID);
            }

            Console.WriteLine("Theme: " + play.ConfigData.ThemeName);
            Console.WriteLine("Word length: " + play.WordLength);
            PrintKeys(play);

            string line;
            // IsFinishGame is tested first, so no further line is read once the level is solved; a
            // null from ReadLine means end of input.
            while (!play.IsFinishGame() && (line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                // Commands match exactly after Trim and are case-sensitive; every other line,
                // including an empty one, is treated as a guess.
                if (line == "hint")
                {
                    play.Hint();
                    // Builds one character per slot, either the hinted letter or '_'; for a
                    // three-slot word with only slot 1 revealed as A, this prints "_A_".
                    string slots = string.Empty;
                    List<GameGridShowData> showDatas = play.GameShowGridsData.ShowDatas;
                    for (int i = 0; i < showDatas.Count; i++)
                    {
                        HintData hint = showDatas[i].HintData;
                        slots += hint != null && hint.IsHint ? hint.CharData.Letter : '_';
                    }
                    Console.WriteLine("Slots: " + slots);
                }
                else if (line == "shuffle")
                {
                    play.Shuffle();
                    PrintKeys(play);
                }
                else if (line == "save")
                {
                    if (saveFile == null)
                    {
                        Console.WriteLine("No SAVE_FILE was given.");
                    }
                    else
                    {
                        // Overwrites the file with the whole save text each time.
                        File.WriteAllText(saveFile, play.GetSaveData());
                    }
                }
                else
                {
                    // The guess is upper-cased because Guess compares letters to key letters
                    // exactly with ==.
                    Guess(play, line.ToUpper());
                }
            }

            // Only a solved level prints its answer; if input ends first, nothing more is printed.
            if (play.IsFinishGame())
            {
                string answer = string.Empty;
                List<GameCharData> rightWord = play.RightWord.CharDatas;
                for (int i = 0; i < rightWord.Count; i++)
                {
                    answer += rightWord[i].Letter;
                }
                Console.WriteLine("Solved: " + answer);
            }
            return 0;
        }

        /// <summary>
        /// Lists the key letters in their current order; it runs again after shuffle because the
        /// order changes.
        /// </summary>
        static void PrintKeys(PlayController play)
        {
            string keys = string.Empty;
            List<GameGridInputData> inputDatas = play.GameInputGridsData.InputsDatas;
            for (int i = 0; i < inputDatas.Count; i++)
            {
                keys += inputDatas[i].GameCharData.Letter;
            }
            Console.WriteLine("Keys: " + keys);
        }

        /// <summary>
        /// Each letter becomes the ID of the key that carries it, then the keys are tried.
        /// </summary>
        static void Guess(PlayController play, string word)
        {
            List<int> keys = new List<int>();
            for (int i = 0; i < word.Length; i++)
            {
                // Find returns the first key with the letter, so a repeated letter sends that
                // key's ID twice.
                GameGridInputData key = play.GameInputGridsData.InputsDatas.Find(k => k.GameCharData.Letter == word[i]);
                if (key == null)
                {
                    // Returning here means TryKey is never called, so nothing is recorded for this
                    // guess.
                    Console.WriteLine("No key carries " + word[i] + ".");
                    return;
                }
                keys.Add(key.GameCharData.ID);
            }

            WordState state = play.TryKey(keys);
            Console.WriteLine(state);
            // A too-short or too-long guess adds no record, so RecordData[0] would be an older
            // guess or missing.
            if (state == WordState.TooShort || state == WordState.Toolong)
            {
                return;
            }
            // Index 0 is the newest record, because records are kept newest first.
            List<GameGridRecordData> record = play.GameRecordData.RecordData[0].RecordDatas;
            for (int i = 0; i < record.Count; i++)
            {
                Console.WriteLine("  " + record[i].GameCharData.Letter + " " + record[i].GirdState);
            }
        }
    }
}
