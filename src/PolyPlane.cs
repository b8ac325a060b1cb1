using UnityEngine;

/// <summary>
/// Tag for the radar-chart model of the castle game that UIManager.ShowLeida adds; the blackjack
/// client never shows one.
/// </summary>
public class PolyPlane : MonoBehaviour
{
}
