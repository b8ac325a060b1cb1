/*
 * Key-value store created by Game, holding values in a string-keyed dictionary. Every add, update,
 * remove or clear raises GameStateDataChanged with the key, new value, old value and operation.
 * The IGameState StateChanged event is forwarded to the inherited StateChanged event.
 */
using System.Collections.Generic;

public class GameState : BaseObject, IGameState, ILoad
{

	private IDictionary<string, object> dicData = new Dictionary<string, object>();

	protected override void OnLoad()
	{
		base.OnLoad();
	}

    #region IGameState Members public
    public event DataChangedHandler GameStateDataChanged;

	public void Clear()
	{
		dicData.Clear();
		if (GameStateDataChanged != null) {
			// A clear reports an empty key and null values.
			GameStateDataChanged(string.Empty, null, null, EnumOperation.Clear);
		}
	}

	public object GetCustomValue(string Key, object DefaultValue)
	{
		if (!dicData.ContainsKey(Key)) {
			return DefaultValue;
		}

		return dicData[Key];
	}

	/// <summary>
	/// Returns true when the key was absent, and raises the Remove event in that case too.
	/// </summary>
	public bool Remove(string Key)
	{
		bool result = true;
		if (dicData.ContainsKey(Key)) {
			result = dicData.Remove(Key);
		}
		if (GameStateDataChanged != null) {
			GameStateDataChanged(Key, null, null, EnumOperation.Remove);
		}
		return result;
	}

	/// <summary>
	/// Setting either adds a new key (old value null, Add) or replaces an existing one (Update),
	/// then notifies listeners. Reading a key that was never set throws KeyNotFoundException, while
	/// GetCustomValue returns a default instead.
	/// </summary>
	public object this[string Key]
	{
        set
        {
            EnumOperation operation;
            object oldValue = null;
            if (!dicData.ContainsKey(Key))
            {
                operation = EnumOperation.Add;
                dicData.Add(Key, value);
            }
            else
            {
                operation = EnumOperation.Update;
                oldValue = dicData[Key];
                dicData[Key] = value;
            }

            if (GameStateDataChanged != null)
            {
                GameStateDataChanged(Key, value, oldValue, operation);
            }
        }
        get
        {
            return dicData[Key];
        }
	}
    #endregion

    #region IGameState Members

    event StateChangedHandler IGameState.StateChanged
    {
        add
        {
            StateChanged += value;
        }
        remove
        {
            StateChanged -= value;
        }
    }
    #endregion
}
