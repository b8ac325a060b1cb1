/*
 * Only stores a Transform reference in a public field.
 */
using UnityEngine;

public class GetEffectPositonByChild : MonoBehaviour {
    public Transform m_rChildPosition;
}
