/*
 * Declares three dialog window classes: an input box with a label, a button and an input field, a
 * dialog with one button, and a dialog with two buttons. Each class exposes its widgets as public
 * fields. All three return the same asset path and differ only in object name.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoInputBox : GarvaFen._AALBasicUIWndMono
{
    public Text textLabel;
    public GameObject btn;
    public Text btnTxt;
    public InputField inputField;
    public Text inputTxt;

    public static string assetPath
    {
        get
        {
            return "gui/plat_gui";
        }
    }

    public static string objName
    {
        get
        {
            return "input_box";
        }
    }
}

public class WCGPGUIMonoMesItem_OneBtn : GarvaFen._AALBasicUIWndMono
{
    public Text textLabel;
    public GameObject btn;
    public Text btnTxt;

    public static string assetPath
    {
        get
        {
            return "gui/plat_gui";
        }
    }

    public static string objName
    {
        get
        {
            return "mes_one_btn";
        }
    }
}

/// <summary>
/// Same shape as the one-button dialog, but with a left and a right button, each with its own
/// caption Text.
/// </summary>
public class WCGPGUIMonoMesItem_TwoBtn : GarvaFen._AALBasicUIWndMono
{
    public Text textLabel;
    public GameObject leftBtn;
    public Text leftBtnTxt;
    public GameObject rightBtn;
    public Text rightBtnTxt;

    public static string assetPath
    {
        get
        {
            return "gui/plat_gui";
        }
    }

    public static string objName
    {
        get
        {
            return "mes_two_btn";
        }
    }
}
