/*
 * Runs the in-game chat panel. Update opens it on T, Return or Slash while the cursor is hidden,
 * and closes it on Return, Escape or a mouse button while it is shown; Open and Close swap the
 * cursor lock and hide or show a set of other objects. Static Append calls go through the instance
 * set in Awake, adding lines to the chat log and, while the panel is hidden, to a notification
 * text that a countdown later clears. When the input field closes, ProcessText runs 0.1 s later
 * and passes slash-prefixed text to CommandManager or sends it as a chat packet.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the static Append methods dereference it, so they throw a
    /// NullReferenceException if no ChatManager has awoken yet.
    /// </summary>
    private static ChatManager instance;

    public Text notif;
    public Text chat;
    public Text limit;

    public GameObject display;
    public InputField messageField;

    public GameObject[] objectsToHide;

    /// <summary>
    /// Seconds left before notif is cleared; _Append resets it to 8 for each message that arrives
    /// while the panel is hidden.
    /// </summary>
    float timer;

    private void Awake()
    {
        instance = this;
    }

    private void Update()
    {
        if (display.activeSelf)
        {
            // Refocuses the field every frame the panel is open, so typing keeps going to it.
            messageField.ActivateInputField();
            if (Input.GetKeyDown(KeyCode.Return) 
                || Input.GetKeyDown(KeyCode.Escape) 
                || Input.GetMouseButton(0)
                || Input.GetMouseButton(1)
                || Input.GetMouseButton(2))
            {
                // Returning here matters: Close hides the cursor, so without it the Return check
                // below would reopen the panel in the same frame.
                Close();
                return;
            }
        }
        else
        {
            if (timer > 0)
            {
                timer -= Time.deltaTime;
                // Clearing happens only on the frame the countdown crosses zero; the timer then
                // stays negative until the next message.
                if (timer < 0)
                {
                    notif.text = "";
                }
            }
        }
        // Open makes the cursor visible, so the hotkeys below cannot fire again while chat is
        // open.
        if (Cursor.visible)
            return;
        if (Input.GetKeyDown(KeyCode.T) || Input.GetKeyDown(KeyCode.Return))
        {
            Open();
        }
        if (Input.GetKeyDown(KeyCode.Slash))
        {
            Open();
            // Prefilling "/" means the submitted text takes the CommandManager branch in
            // ProcessText.
            messageField.text = "/";
        }
    }

    public void Open()
    {
        display.SetActive(true);
        foreach (GameObject item in objectsToHide)
            item.SetActive(false);
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        notif.text = "";
    }

    public void Close()
    {
        display.SetActive(false);
        foreach (GameObject item in objectsToHide)
            item.SetActive(true);
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
    }

    public static void Append(string message, Color color)
    {
        instance._Append(message, color);
    }

    void _Append(string message, Color color)
    {
        // Wraps the message in a rich-text color tag, with "ff" appended as alpha to the six hex
        // digits; pure red gives <color=#ff0000ff>.
        Append(
            "<color=#" + 
            ColorUtility.ToHtmlStringRGB(color).ToLower() +
            "ff>" + message + "</color>"
            );
    }

    public static void Append(string message)
    {
        instance._Append(message);
    }

    void _Append(string message)
    {
        chat.text += System.Environment.NewLine + message;
        // Removes one character at a time from the front until the log is at most 2048 characters,
        // so the oldest text goes first, even mid-line.
        while (chat.text.Length > 2048)
            chat.text = chat.text.Substring(1);
        if (!display.activeSelf)
        {
            notif.text += System.Environment.NewLine + message;
            timer = 8;
        }
    }

    public void OnFieldChange()
    {
        limit.text = messageField.text.Length + " / " + messageField.characterLimit;
    }

    public void OnFieldClose()
    {
        // Invoke finds the method by its name string, so renaming ProcessText stops this call
        // without a compile error.
        Invoke("ProcessText", 0.1f);
    }

    void ProcessText()
    {
        // An empty field sends nothing and leaves the counter unchanged.
        if (messageField.text == "")
            return;
        BlitzBit.BlitPacket packet = new BlitzBit.BlitPacket();
        packet.Append(messageField.text);
        if (messageField.text.StartsWith("/")) CommandManager.ProcessCommand(messageField.text);
        else Network.tcpClient.Send(Packet.Chat, packet.ToArray());
        messageField.text = "";
        // Matches the "length / limit" format of OnFieldChange now that the field is empty.
        limit.text = "0 / " + messageField.characterLimit;
    }

    public static void Send(string message, Color color)
    {
        Send(
            "<color=#" +
            ColorUtility.ToHtmlStringRGB(color).ToLower() +
            "ff>" + message + "</color>"
            );
    }

    public static void Send(string message)
    {
        // Send and SendNoName build the same one-string packet and differ only in Packet.Chat
        // versus Packet.NoNameChat.
        BlitzBit.BlitPacket packet = new BlitzBit.BlitPacket();
        packet.Append(message);
        Network.tcpClient.Send(Packet.Chat, packet.ToArray());
    }

    public static void SendNoName(string message, Color color)
    {
        SendNoName(
            "<color=#" +
            ColorUtility.ToHtmlStringRGB(color).ToLower() +
            "ff>" + message + "</color>"
            );
    }

    public static void SendNoName(string message)
    {
        BlitzBit.BlitPacket packet = new BlitzBit.BlitPacket();
        packet.Append(message);
        Network.tcpClient.Send(Packet.NoNameChat, packet.ToArray());
    }
}
