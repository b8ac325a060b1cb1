using UnityEngine;

/// <summary>
/// The table widget that draws one Card (Card.mrPanel); the table HUD places it.
/// </summary>
public class CardUIPanel : MonoBehaviour
{
}
