/*
 * Hooks the chat box's command handler, sending the text after its first character to the first
 * registered command whose alias and argument count match; unmatched input reaches the game's own
 * handler.
 */
using System;
using BepInEx;
using HarmonyLib;

namespace cyratro.Patches
{
    [HarmonyPatch(typeof(ChatBox), nameof(ChatBox.ChatCommand))]
    public class Parse
    {
        [HarmonyPrefix]
        public static bool topLevelParse(ChatBox __instance, string message)
        {
            // A prefix returning false skips the original, so messages of one character or fewer
            // do nothing.
            if (message.Length <= 1)
                return false;
            string[] args = message.Substring(1).Split(' ');
            return !genericParse(Command.commands.ToArray(), args);
        }

        public static bool genericParse(Command[] commands, string[] args)
        {
            foreach (Command c in commands)
            {
                foreach (string alias in c.aliases)
                {
                    // Args includes the command word: "/tp a b" gives ["tp","a","b"], length 3,
                    // which fits only if lowerArgBound is at most 2 and upperArgBound at least 2.
                    if (((!c.careAboutCase && args[0].ToLower() == alias.ToLower()) || (args[0] == alias)) &&
                        (args.Length >= c.lowerArgBound + 1 && args.Length <= c.upperArgBound + 1))
                    {
                        ChatBox.Instance.ClearMessage(); // Don't add the text to the message log
                        if (c.method == null && c.simpleMethod != null)
                        {
                            c.simpleMethod();
                        }
                        else
                        {
                            c.method(args);
                        }
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
