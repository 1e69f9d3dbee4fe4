/*
 * Chat commands add themselves to a shared static list when constructed, so parsing sees them in
 * creation order. Each command holds either an argument-taking action or a parameterless one,
 * along with its aliases and argument bounds. Static helpers print cyan-tinted feedback to the
 * chat box and copy text to the clipboard.
 */
using System;
using System.Collections.Generic;
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace cyratro
{
    public class Command
    {
        public static List<Command> commands { get; internal set; } = new List<Command>();
        public static readonly ChatBox CB;

        public static readonly string colorCon = "<color=#" + ColorUtility.ToHtmlStringRGB(UnityEngine.Color.cyan) + ">";
        public static readonly string colorEnd = "<color=white>";

        //This is only null if we use the simple method constructor
        public readonly Action<string[]> method;

        //This is only null if we use the other closure constructor
        public readonly Action simpleMethod;
        public List<string> aliases;
        public int lowerArgBound; //How many extra arguments are needed
        public int upperArgBound; //How many extra arguments are allowed
        /// <summary>
        /// When false, aliases match regardless of case; when true, only an exact match counts.
        /// </summary>
        public bool careAboutCase = false;
        /// <summary>
        /// Setting this false silences displayText, and with it copyToClipboard's confirmation.
        /// </summary>
        public static bool commandOutput = true;

        public Command(Action<string[]> method, int lowerArgBound, int upperArgBound, params string[] aliases)
        {
            this.method = method;
            this.aliases = new List<string>(aliases);
            this.lowerArgBound = lowerArgBound;
            this.upperArgBound = upperArgBound;
            commands.Add(this);
        }

        public Command(Action simpleMethod, params string[] aliases)
        {
            this.simpleMethod = simpleMethod;
            this.aliases = new List<string>(aliases);
            this.lowerArgBound = 0;
            // Zero bounds mean only the command word itself is accepted, with no extra arguments.
            this.upperArgBound = 0;
            commands.Add(this);
        }

        /// <summary>
        /// The delegate's method name becomes the single alias.
        /// </summary>
        public Command(Action simpleMethod) : this(simpleMethod, new string[] { simpleMethod.Method.Name }) { }

        public static void displayText(string text)
        {
            if (commandOutput)
            {
                ChatBox.Instance.AppendMessage(-1, colorCon + text + colorEnd, "");
            }
        }

        public static void copyToClipboard(string description, string textToCopy)
        {
            GUIUtility.systemCopyBuffer = textToCopy;
            displayText(description + ": " + textToCopy + ", (copied to clipboard)");
        }
    }
}
