/*
 * Collects text for a sign being placed. The caller stores the position, state and rotation with
 * SetPlaceCache and then calls Open. Close sends the state, the rotation for state S and the text
 * as metadata keyed by position. It then sets block 46 at that position and takes one item from
 * the hotbar.
 */
using BufferSharp;
using UnityEngine;
using UnityEngine.UI;

public class SignPlaceManager : MonoBehaviour
{
    public static SignPlaceManager instance;

    private int xc, yc, zc;
    private string signStateCache;
    private float rotCache;

    public InputField field;
    public GameObject overlay;
    public Text displayText;

    public bool open = false;

    private void Awake()
    {
        instance = this;
    }

    public void SetPlaceCache(int x, int y, int z, string signState, float rot)
    {
        xc = x;
        yc = y;
        zc = z;
        signStateCache = signState;
        rotCache = rot;
    }

    public void OnFieldEdit()
    {
        displayText.text = field.text;
    }

    public void Open()
    {
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        overlay.SetActive(true);
        open = true;
        field.ActivateInputField();
    }

    public void Close()
    {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        overlay.SetActive(false);
        open = false;

        BufferBuilder builder = new BufferBuilder();
        builder.Append(signStateCache);
        // Only state S carries a rotation, written between the state and the text.
        if (signStateCache == "S") builder.Append(rotCache);
        builder.Append(field.text);

        // The field is cleared after its text has gone into the buffer, so the next sign starts
        // empty.
        field.text = "";

        // The key joins the coordinates with o, so position (3, -2, 7) gives sgn3o-2o7.
        MetaDataSetter.SetMetaData("sgn" + xc.ToString("0") + "o" + yc.ToString("0") + "o" + zc.ToString("0"), builder.ToArray());
        Qublock.Core.World.EditBlock(xc, yc, zc, 46);
        HotbarInventoryManager.instance.LowerItem(1);
    }
}
