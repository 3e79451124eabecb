/*
 * Shows the code other players use to join a locally hosted world. The code is the host's address,
 * shortened on 192.168 networks, joined by dots with the TCP and UDP ports.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;

public class LANMenuDisplay : MonoBehaviour
{
    public static LANMenuDisplay instance;
    public GameObject displayObject;
    public Text displayText;

    private void Awake()
    {
        instance = this;
    }

    public void Show()
    {
        displayObject.SetActive(true);

        if (!Config.Runtime.Values.LocalHosting)
        {
            displayText.text = "You're not Hosting this World.";

            return;
        }

        string finalAdress = "";
        string adress = GetIPAddress();
        if (adress.Contains("192.168."))
        {
            string[] adressPrefix = adress.Split('.');
            finalAdress = adressPrefix[2] + "." + adressPrefix[3];
        }
        else
        {
            finalAdress = adress;
        }

        displayText.text =
            "The LAN-Secret is:\n<b>" + finalAdress + "." + Config.Runtime.Values.ServerTcpPort + "." + Config.Runtime.Values.ServerUdpPort + "</b>";
    }

    public static string GetIPAddress()
    {
        string localIP = "?";
        var host = Dns.GetHostEntry(Dns.GetHostName());
        // Returns the last IPv4 address listed for this host, or a question mark when there is
        // none.
        foreach (var ip in host.AddressList)
        {
            if (ip.AddressFamily == AddressFamily.InterNetwork)
            {
                localIP = ip.ToString();
            }
        }
        return localIP;
    }
}
