/// <summary>
/// A lobby room entry: a normal game room or a tournament room.
/// </summary>
public enum GameOrChallenge
{
    Game,
    Challenge,
}
