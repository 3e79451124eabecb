/*
 * Drives the chat box and slash commands with simulated keys and direct CommandManager calls, then
 * checks the chat log, the notification line and the player. Lines sent by keys appear in the log
 * only on a later frame, so those tests poll with RunUntil. The /give and /tp results are read
 * straight after ProcessCommand.
 */
using System;
using UnityEngine;
using Xunit;
using static Scene;

public class ChatTests : InWorld
{
    /// <summary>
    /// Looked up again on each access, so it finds the ChatManager of whichever scene is loaded at
    /// the time.
    /// </summary>
    static ChatManager Chat
    {
        get { return UnityEngine.Object.FindObjectOfType<ChatManager>(); }
    }

    static void Say(string text)
    {
        Line("key T");
        Line("type " + text);
        Line("key Return");
    }

    [Fact]
    public void ATypedLineComesBackWithTheSendersName()
    {
        Say("hello");
        Scene.RunUntil(() => Chat.chat.text.Contains("Player: hello"));
        Assert.Contains("Player: hello", Chat.notif.text);
        Assert.False(Chat.display.activeSelf);
    }

    [Fact]
    public void AnEmptyFieldSendsNothing()
    {
        // Return on an empty field must add nothing: the exact match below allows only the single
        // newline-prefixed line from "after".
        Line("key T");
        Line("key Return");
        Say("after");
        Scene.RunUntil(() => Chat.chat.text.Contains("after"));
        Assert.Equal(Environment.NewLine + "Player: after", Chat.chat.text);
    }

    [Fact]
    public void TextLeftWithEscapeIsNotSentWithTheNextLine()
    {
        Line("key T");
        Line("type abc");
        Line("key Escape");
        Line("key Escape");
        // After both Escapes the typed "abc" must be gone, or the next line would not read exactly
        // "Player: second line".
        Scene.RunFor(0.2f);
        Say("second line");
        Scene.RunUntil(() => Chat.chat.text.Contains("second line"));
        Assert.Contains("Player: second line", Chat.chat.text);
    }

    [Fact]
    public void GiveAddsThingsAndBlocks()
    {
        Say("/give 67005 8");
        Scene.RunFor(0.2f);
        Assert.Equal(8, Count(5, 2));
        CommandManager.ProcessCommand("/give 4 64");
        Assert.Equal(64, Count(4, 1));
        CommandManager.ProcessCommand("/give");
        CommandManager.ProcessCommand("/give 9999");
        // Neither "/give" alone nor "/give 9999" may change the id 4 total of 64, and the usage
        // line must reach the chat.
        Assert.Contains("Usage: /give ID [AMOUNT]", Chat.chat.text);
        Assert.Equal(64, Count(4, 1));
    }

    [Fact]
    public void TeleportMovesThePlayerOrAnswersItsUsage()
    {
        CommandManager.ProcessCommand("/tp 10 70 -5");
        Assert.Equal(new Vector3(10, 70, -5), PlayerRef.transform.position);
        CommandManager.ProcessCommand("/tp 10");
        Assert.Equal(new Vector3(10, 70, -5), PlayerRef.transform.position);
        Assert.Contains("<color=#ff0000ff>Usage: /tp X Y Z</color>", Chat.chat.text);
    }

    [Fact]
    public void TheServerAnswersAnUnknownCommand()
    {
        CommandManager.ProcessCommand("/frobnicate now");
        Scene.RunUntil(() => Chat.chat.text.Contains("Unknown command: /frobnicate"));
    }
}
