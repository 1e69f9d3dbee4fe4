/*
 * Checks the chat command plug-in through the game's chat handler. Each test registers commands,
 * types a line through the chat box, then inspects the log lines that handling added, the
 * arguments passed, the input field and the clipboard. Registrations made by one test remain
 * visible to the next, so all tests share one chat box and the plug-in is started only once.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace cyratro.Tests
{
    // Command.commands is static, so each test uses its own aliases and all stay in this one class.
    public class CommandTests
    {
        private static readonly ChatBox chat = new ChatBox();

        static CommandTests()
        {
            // As the mod loader does, once for the whole run.
            new Main().Start();
        }

        /// <summary>
        /// Sets the input field as well, so a test can see whether a matched command cleared it,
        /// and returns just the lines appended during this call.
        /// </summary>
        private static List<string> type(string line)
        {
            int before = chat.log.Count;
            chat.input = line;
            chat.ChatCommand(line);
            return chat.log.GetRange(before, chat.log.Count - before);
        }

        [Fact]
        public void commandRunsWithItsArgumentsAndClearsTheInput()
        {
            string[] got = null;
            new Command(args => got = args, 1, 2, "Alias");

            // An empty result means the game's own handler never ran, and the arguments start with
            // the alias as typed.
            Assert.Empty(type("/Alias x y"));
            Assert.Equal(new[] { "Alias", "x", "y" }, got);
            Assert.Equal("", chat.input);
        }

        [Fact]
        public void unmatchedLinesFallThroughToTheGame()
        {
            int runs = 0;
            new Command(args => runs++, 1, 2, "bounded");
            new Command(args => runs++, 0, 0, "Exact") { careAboutCase = true };

            // Lines outside the 1 to 2 argument range, or differing in case from an alias that
            // cares about case, reach the game's handler unchanged, while a bare "/" adds nothing
            // at all.
            Assert.Equal(new[] { "(game) /bounded" }, type("/bounded"));
            Assert.Equal(new[] { "(game) /bounded a b c" }, type("/bounded a b c"));
            Assert.Equal(new[] { "(game) /exact" }, type("/exact"));
            Assert.Empty(type("/"));
            Assert.Equal(0, runs);
        }

        private static int simpleRuns;

        private static void simpleByName()
        {
            simpleRuns++;
        }

        [Fact]
        public void simpleCommandsAreTypedUnderMethodNameOrAliases()
        {
            new Command(simpleByName);
            new Command(() => simpleRuns += 10, "simpleAlias", "sa");

            type("/simpleByName");
            type("/sa");
            // 1 from the method-name run plus 10 from the alias run gives 11.
            Assert.Equal(11, simpleRuns);
        }

        [Fact]
        public void displayTextWritesInColourUnlessOutputIsOff()
        {
            new Command(args => Command.displayText(args[1]), 1, 1, "echo");

            Assert.Equal(new[] { Command.colorCon + "hi" + Command.colorEnd }, type("/echo hi"));
            // Restored in finally because the flag is shared by every later test.
            Command.commandOutput = false;
            try
            {
                Assert.Empty(type("/echo hi"));
            }
            finally
            {
                Command.commandOutput = true;
            }
        }

        [Fact]
        public void copyToClipboardSetsClipboardAndTellsTheChat()
        {
            new Command(args => Command.copyToClipboard("desc", args[1]), 1, 1, "clip");

            Assert.Equal(new[] { Command.colorCon + "desc: text, (copied to clipboard)" + Command.colorEnd }, type("/clip text"));
            Assert.Equal("text", GUIUtility.systemCopyBuffer);
        }

        [Fact]
        public void genericParseTriesOnlyTheCommandsItIsHanded()
        {
            int outside = 0, inside = 0;
            new Command(args => outside++, 0, 0, "outside");
            Command[] handed = { new Command(args => inside++, 0, 0, "inside") };

            // outside is registered but absent from the handed array, so it cannot match.
            Assert.False(Patches.Parse.genericParse(handed, new[] { "outside" }));
            Assert.True(Patches.Parse.genericParse(handed, new[] { "inside" }));
            Assert.Equal(0, outside);
            Assert.Equal(1, inside);
        }
    }
}
