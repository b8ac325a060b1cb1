/*
 * Declares BlackJackGame as an empty class with no members or behavior.
 */
using UnityEngine;
using SolnoVia;

namespace BlackJack
{
    public class BlackJackGame
    {
    }
}
