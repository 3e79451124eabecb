/*
 * Routes chat input. A few slash commands run locally through Command.General, and any other text
 * goes to the server as a TCP packet. Message forwards text to the chat.
 */
using BlitzBit;
using UnityEngine;

public static class CommandManager
{
    public static void Message(string message, Color color)
    {
        ChatManager.Append(message, color);
    }

    public static void Message(string message)
    {
        ChatManager.Append(message);
    }

    public static void ProcessCommand(string input)
    {
        string[] inputs = { input };
        // The first space-separated token selects the command, and the handlers receive the whole
        // token array with the command name included.
        if (input.Contains(" ")) inputs = input.Split(' ');

        switch (inputs[0])
        {
            case "/spawn":
                Command.General.Spawn();
                break;
            case "/teleport":
            case "/tp":
                Command.General.Teleport(inputs);
                break;
            case "/summon":
                Command.General.Summon(inputs);
                break;
            case "/give":
                Command.General.Give(inputs);
                break;
            default:
                BlitPacket packet = new BlitPacket();
                packet.Append(input);
                // Unmatched input, whether plain chat or an unknown command, is sent whole under
                // packet id 32.
                Network.tcpClient.Send(32, packet.ToArray());
                break;
        }
    }
}
