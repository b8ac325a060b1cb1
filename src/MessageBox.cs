using UnityEngine;

/// <summary>
/// The prompt box (Prefab/UI/PromptUI) UIManager opens: a text, an OK button and, for
/// doubleButton, a Cancel button.
/// </summary>
public class MessageBox : MonoBehaviour
{
    public UILabel TextLabel;
    public GameObject OKButton;
    public GameObject CancelButton;

    /// <summary>
    /// singleButton hides Cancel; doubleButton shows both.
    /// </summary>
    public void SetUI(EnumMessageBoxType type)
    {
        if (CancelButton != null)
        {
            CancelButton.SetActive(type == EnumMessageBoxType.doubleButton);
        }
    }

    public void SetText(string text)
    {
        if (TextLabel != null)
        {
            TextLabel.text = text;
        }
    }

    public void SetOKButtonFun(OnTouchButtonHandler handler)
    {
        if (OKButton != null)
        {
            UIManager.SetButtonEventHandler(OKButton, EnumButtonEvent.OnClick, handler, 0, 0);
        }
    }

    public void SetCancelButtonFun(OnTouchButtonHandler handler)
    {
        if (CancelButton != null)
        {
            UIManager.SetButtonEventHandler(CancelButton, EnumButtonEvent.OnClick, handler, 0, 0);
        }
    }
}
