/*
 * Registers three example commands, then feeds each line read from standard input to the chat
 * box's command handler and prints only the log lines that handling added, until input ends.
 */
using System;
using cyratro;

namespace example
{
    // Does the host's part: the game's chat box, the mod loader's start, and another mod's commands.
    public static class Program
    {
        private static void ping()
        {
            Command.displayText("pong");
        }

        public static void Main()
        {
            ChatBox chat = new ChatBox();
            new Main().Start();

            // args[0] holds the typed alias, so joining from index 1 with a count of Length - 1
            // echoes only the words after it.
            new Command(args => Command.displayText(string.Join(" ", args, 1, args.Length - 1)), 1, 100, "say");
            new Command(args => Command.copyToClipboard("copied", args[1]), 1, 1, "copy");
            new Command(ping);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                int before = chat.log.Count;
                chat.ChatCommand(line);
                for (int i = before; i < chat.log.Count; i++)
                {
                    Console.WriteLine(chat.log[i]);
                }
            }
        }
    }
}
